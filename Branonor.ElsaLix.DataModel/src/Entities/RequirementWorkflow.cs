/*
 * Serializable contract carrying just an integer RequirementWorkflowId, with object references
 * preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementWorkflow
    {
        [DataMember] public int RequirementWorkflowId { get; set; }
    }
}
