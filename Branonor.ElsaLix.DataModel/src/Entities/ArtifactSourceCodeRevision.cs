/*
 * Serializable record whose only data member is the integer ArtifactSourceCodeRevisionId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactSourceCodeRevision
    {
        [DataMember] public int ArtifactSourceCodeRevisionId { get; set; }
    }
}
