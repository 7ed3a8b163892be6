/*
 * Serializable pair of a requirement key and its incident count, where the count may be null.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementIncidentCount
    {
        [DataMember] public int RequirementId { get; set; }
        [DataMember] public int? IncidentCount { get; set; }
    }
}
