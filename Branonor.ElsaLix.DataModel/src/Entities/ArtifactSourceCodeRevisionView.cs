/*
 * Serializable record with one data member, the integer ArtifactSourceCodeRevisionViewId, and no
 * change tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactSourceCodeRevisionView
    {
        [DataMember] public int ArtifactSourceCodeRevisionViewId { get; set; }
    }
}
