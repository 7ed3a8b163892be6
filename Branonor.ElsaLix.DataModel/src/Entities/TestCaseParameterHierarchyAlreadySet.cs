/*
 * Reference-preserving data contract whose sole member is an integer identifier for serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseParameterHierarchyAlreadySet
    {
        [DataMember] public int TestCaseParameterHierarchyAlreadySetId { get; set; }
    }
}
