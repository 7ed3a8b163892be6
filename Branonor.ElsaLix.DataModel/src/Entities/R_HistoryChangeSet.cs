/*
 * Declares one integer identifier as a data member, nothing more.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_HistoryChangeSet
    {
        [DataMember] public int R_HistoryChangeSetId { get; set; }
    }
}
