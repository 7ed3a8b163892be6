/*
 * Serializable pair of a requirement status key and a count that may be null.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementStatusCountInfo
    {
        [DataMember] public int RequirementStatusId { get; set; }
        [DataMember] public int? StatusCount { get; set; }
    }
}
