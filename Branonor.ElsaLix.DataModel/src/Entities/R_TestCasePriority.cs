/*
 * Carries a single integer identifier with reference-preserving serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestCasePriority
    {
        [DataMember] public int R_TestCasePriorityId { get; set; }
    }
}
