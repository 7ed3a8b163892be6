/*
 * Carries only an integer identifier marked for serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RequirementStep
    {
        [DataMember] public int R_RequirementStepId { get; set; }
    }
}
