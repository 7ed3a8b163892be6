/*
 * Data contract holding only the integer TestCaseFolderHierarchyViewId, with reference-preserving
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseFolderHierarchyView
    {
        [DataMember] public int TestCaseFolderHierarchyViewId { get; set; }
    }
}
