/*
 * Serializes one integer identifier as the contract's only member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Global_HistoryChangeSet
    {
        [DataMember] public int R_Global_HistoryChangeSetId { get; set; }
    }
}
