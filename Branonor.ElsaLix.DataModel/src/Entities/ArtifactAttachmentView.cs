/*
 * Data-contract view object holding only its integer key, with no tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactAttachmentView
    {
        [DataMember] public int ArtifactAttachmentViewId { get; set; }
    }
}
