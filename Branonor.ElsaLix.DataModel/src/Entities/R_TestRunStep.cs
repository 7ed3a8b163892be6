/*
 * Exposes a lone integer identifier with references preserved on serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestRunStep
    {
        [DataMember] public int R_TestRunStepId { get; set; }
    }
}
