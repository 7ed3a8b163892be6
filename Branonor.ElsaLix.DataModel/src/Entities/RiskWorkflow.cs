/*
 * Serializable entity with only an integer RiskWorkflowId and no tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RiskWorkflow
    {
        [DataMember] public int RiskWorkflowId { get; set; }
    }
}
