/*
 * Serializable contract with one integer key and reference preservation.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DataSyncArtifactMapping
    {
        [DataMember] public int DataSyncArtifactMappingId { get; set; }
    }
}
