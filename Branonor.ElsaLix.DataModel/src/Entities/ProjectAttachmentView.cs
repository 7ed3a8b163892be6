/*
 * Serializable contract with one integer identifier; shared instances are serialized as
 * references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectAttachmentView
    {
        [DataMember] public int ProjectAttachmentViewId { get; set; }
    }
}
