/*
 * Serializes only one integer identifier for this type.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestRun
    {
        [DataMember] public int R_TestRunId { get; set; }
    }
}
