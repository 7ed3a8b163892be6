/*
 * Serializable pair linking one requirement key to one test case key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementTestCase
    {
        [DataMember] public int RequirementId { get; set; }
        [DataMember] public int TestCaseId { get; set; }
    }
}
