/*
 * Serializable contract carrying only an integer RequirementWorkflowCustomPropertyId, with object
 * references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementWorkflowCustomProperty
    {
        [DataMember] public int RequirementWorkflowCustomPropertyId { get; set; }
    }
}
