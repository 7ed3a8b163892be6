/*
 * Serializable data-contract entity that carries only an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactView
    {
        [DataMember] public int ArtifactViewId { get; set; }
    }
}
