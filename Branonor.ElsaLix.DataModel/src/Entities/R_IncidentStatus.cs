/*
 * Serializes only an integer identifier, keeping shared references single.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_IncidentStatus
    {
        [DataMember] public int R_IncidentStatusId { get; set; }
    }
}
