/*
 * Serializes only one integer identifier property with get and set.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ArtifactType
    {
        [DataMember] public int R_ArtifactTypeId { get; set; }
    }
}
