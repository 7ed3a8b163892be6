/*
 * Serializes a pair of integer identifiers, ProjectId and UserId, as a reference-preserving data
 * contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectViewPermission
    {
        [DataMember] public int ProjectId { get; set; }
        [DataMember] public int UserId { get; set; }
    }
}
