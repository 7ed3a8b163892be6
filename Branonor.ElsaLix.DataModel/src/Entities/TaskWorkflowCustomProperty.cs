/*
 * Data contract carrying one integer identifier, serialized with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TaskWorkflowCustomProperty
    {
        [DataMember] public int TaskWorkflowCustomPropertyId { get; set; }
    }
}
