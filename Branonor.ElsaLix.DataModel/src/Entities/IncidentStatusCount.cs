/*
 * Carries a name with Open, Closed and Blocked counts for serialization; each count is nullable,
 * so a missing value stays distinct from zero.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class IncidentStatusCount
    {
        [DataMember] public string PrioritySeverityName { get; set; }
        [DataMember] public int? OpenCount { get; set; }
        [DataMember] public int? ClosedCount { get; set; }
        [DataMember] public int? BlockedCount { get; set; }
    }
}
