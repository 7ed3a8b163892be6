/*
 * Exposes only an integer identifier as a data member, references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ArtifactAssociationExtended
    {
        [DataMember] public int R_ArtifactAssociationExtendedId { get; set; }
    }
}
