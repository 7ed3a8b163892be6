/*
 * Serializable row giving a priority or severity id and name with an open count; any of the three
 * may be null.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class IncidentOpenCountByPrioritySeverity
    {
        [DataMember] public int? PrioritySeverityId { get; set; }
        [DataMember] public string PrioritySeverityName { get; set; }
        [DataMember] public int? Count { get; set; }
    }
}
