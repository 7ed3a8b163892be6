/*
 * Serializable record whose only data member is the integer ArtifactLinkViewId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactLinkView
    {
        [DataMember] public int ArtifactLinkViewId { get; set; }
    }
}
