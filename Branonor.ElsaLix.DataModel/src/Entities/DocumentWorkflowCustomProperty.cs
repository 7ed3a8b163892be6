/*
 * Declares a serializable type whose only member is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DocumentWorkflowCustomProperty
    {
        [DataMember] public int DocumentWorkflowCustomPropertyId { get; set; }
    }
}
