/*
 * Serializable contract carrying only an integer release type workflow key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReleaseTypeWorkflow
    {
        [DataMember] public int ReleaseTypeWorkflowId { get; set; }
    }
}
