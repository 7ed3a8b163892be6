/*
 * Declares a serializable type with a single integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class EventType
    {
        [DataMember] public int EventTypeId { get; set; }
    }
}
