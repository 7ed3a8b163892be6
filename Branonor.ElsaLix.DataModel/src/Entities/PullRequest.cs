/*
 * Declares a data contract with a single integer identifier member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PullRequest
    {
        [DataMember] public int PullRequestId { get; set; }
    }
}
