/*
 * Holds one integer identifier; IsReference writes a shared instance once per serialized graph.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ArtifactAssociation
    {
        [DataMember] public int R_ArtifactAssociationId { get; set; }
    }
}
