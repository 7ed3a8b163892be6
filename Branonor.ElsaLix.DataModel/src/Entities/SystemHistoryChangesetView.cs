/*
 * Data contract carrying a single integer identifier, serialized with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SystemHistoryChangesetView
    {
        [DataMember] public int SystemHistoryChangesetViewId { get; set; }
    }
}
