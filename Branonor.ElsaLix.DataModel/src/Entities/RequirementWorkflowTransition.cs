/*
 * Serializable contract with a single integer RequirementWorkflowTransitionId, preserving object
 * references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementWorkflowTransition
    {
        [DataMember] public int RequirementWorkflowTransitionId { get; set; }
    }
}
