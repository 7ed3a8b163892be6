/*
 * Serializes one integer identifier; nothing else is declared here.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RequirementTestCase
    {
        [DataMember] public int R_RequirementTestCaseId { get; set; }
    }
}
