/*
 * Serializable record whose only data member is the integer ArtifactMessageId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactMessage
    {
        [DataMember] public int ArtifactMessageId { get; set; }
    }
}
