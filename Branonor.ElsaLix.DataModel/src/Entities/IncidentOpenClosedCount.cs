/*
 * Serializable pair of open and closed counts, either of which may be null.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class IncidentOpenClosedCount
    {
        [DataMember] public int? OpenCount { get; set; }
        [DataMember] public int? ClosedCount { get; set; }
    }
}
