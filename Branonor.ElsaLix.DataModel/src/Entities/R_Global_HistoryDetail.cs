/*
 * Holds only an integer identifier, serialized with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Global_HistoryDetail
    {
        [DataMember] public int R_Global_HistoryDetailId { get; set; }
    }
}
