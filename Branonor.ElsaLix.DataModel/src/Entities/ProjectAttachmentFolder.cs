/*
 * Data contract carrying one integer identifier, serialized by reference so repeats stay one
 * object.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectAttachmentFolder
    {
        [DataMember] public int ProjectAttachmentFolderId { get; set; }
    }
}
