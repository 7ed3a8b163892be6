/*
 * Carries a lone integer identifier in a serializable contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_HistoryDetail
    {
        [DataMember] public int R_HistoryDetailId { get; set; }
    }
}
