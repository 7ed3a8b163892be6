/*
 * Data contract holding only the integer TestCaseFolderHierarchyId, with reference-preserving
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseFolderHierarchy
    {
        [DataMember] public int TestCaseFolderHierarchyId { get; set; }
    }
}
