/*
 * Carries a single integer identifier in a reference-preserving contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ArtifactTag
    {
        [DataMember] public int R_ArtifactTagId { get; set; }
    }
}
