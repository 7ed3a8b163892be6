/*
 * Data contract holding one integer identifier, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SystemHistoryChangeListView
    {
        [DataMember] public int SystemHistoryChangeListViewId { get; set; }
    }
}
