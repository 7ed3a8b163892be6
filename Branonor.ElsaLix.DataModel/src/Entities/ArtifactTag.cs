/*
 * Serializable record whose only data member is the integer ArtifactTagId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactTag
    {
        [DataMember] public int ArtifactTagId { get; set; }
    }
}
