/*
 * Serializable entity with just an integer RiskWorkflowTransitionId and nothing tracked.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RiskWorkflowTransition
    {
        [DataMember] public int RiskWorkflowTransitionId { get; set; }
    }
}
