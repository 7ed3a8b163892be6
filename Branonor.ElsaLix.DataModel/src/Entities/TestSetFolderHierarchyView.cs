/*
 * View contract with only an integer id, keeping shared object references when serialized.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestSetFolderHierarchyView
    {
        [DataMember] public int TestSetFolderHierarchyViewId { get; set; }
    }
}
