/*
 * Exposes a single integer identifier as a reference-preserving data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RequirementTestStep
    {
        [DataMember] public int R_RequirementTestStepId { get; set; }
    }
}
