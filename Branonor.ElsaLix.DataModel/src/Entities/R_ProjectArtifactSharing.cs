/*
 * Declares a serializable type with only an integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectArtifactSharing
    {
        [DataMember] public int R_ProjectArtifactSharingId { get; set; }
    }
}
