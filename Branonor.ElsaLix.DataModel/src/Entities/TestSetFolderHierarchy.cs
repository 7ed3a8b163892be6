/*
 * Data contract holding one integer id, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestSetFolderHierarchy
    {
        [DataMember] public int TestSetFolderHierarchyId { get; set; }
    }
}
