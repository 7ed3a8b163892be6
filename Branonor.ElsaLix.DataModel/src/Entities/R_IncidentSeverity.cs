/*
 * Holds one integer identifier property marked as a data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_IncidentSeverity
    {
        [DataMember] public int R_IncidentSeverityId { get; set; }
    }
}
