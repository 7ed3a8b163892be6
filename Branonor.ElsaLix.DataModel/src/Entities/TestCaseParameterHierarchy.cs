/*
 * Data contract holding only an integer identifier, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseParameterHierarchy
    {
        [DataMember] public int TestCaseParameterHierarchyId { get; set; }
    }
}
