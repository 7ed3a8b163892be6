/*
 * Data contract with a single integer identifier; IsReference preserves shared instances when
 * serialized.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectAttachmentFolderHierarchy
    {
        [DataMember] public int ProjectAttachmentFolderHierarchyId { get; set; }
    }
}
