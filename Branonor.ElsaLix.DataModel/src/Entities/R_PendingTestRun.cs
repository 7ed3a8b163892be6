/*
 * Exposes a single integer identifier as its only serialized member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_PendingTestRun
    {
        [DataMember] public int R_PendingTestRunId { get; set; }
    }
}
