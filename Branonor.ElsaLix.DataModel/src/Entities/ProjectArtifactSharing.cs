/*
 * Serializable data contract with one integer identifier; IsReference keeps shared instances
 * shared.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectArtifactSharing
    {
        [DataMember] public int ProjectArtifactSharingId { get; set; }
    }
}
