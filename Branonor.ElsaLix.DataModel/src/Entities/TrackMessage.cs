/*
 * A reference-preserving data contract with one serialized integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TrackMessage
    {
        [DataMember] public int TrackMessageId { get; set; }
    }
}
