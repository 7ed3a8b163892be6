/*
 * Serializable record whose only data member is the integer ArtifactSourceCodeFileId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactSourceCodeFile
    {
        [DataMember] public int ArtifactSourceCodeFileId { get; set; }
    }
}
