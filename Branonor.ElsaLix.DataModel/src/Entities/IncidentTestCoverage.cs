/*
 * Pairs an optional release key with an optional incident count as a serializable data contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class IncidentTestCoverage
    {
        [DataMember] public int? ReleaseId { get; set; }
        [DataMember] public int? IncidentCount { get; set; }
    }
}
