/*
 * Declares a serializable type whose sole state is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ArtifactAttachment
    {
        [DataMember] public int R_ArtifactAttachmentId { get; set; }
    }
}
