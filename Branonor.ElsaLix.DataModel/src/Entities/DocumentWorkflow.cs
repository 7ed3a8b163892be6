/*
 * Serializable data contract exposing a single integer DocumentWorkflowId property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DocumentWorkflow
    {
        [DataMember] public int DocumentWorkflowId { get; set; }
    }
}
