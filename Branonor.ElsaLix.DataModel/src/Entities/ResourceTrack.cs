/*
 * Data-contract entity carrying only an integer key, serialized with reference preservation.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ResourceTrack
    {
        [DataMember] public int ResourceTrackId { get; set; }
    }
}
