/*
 * Declares a serializable type carrying only an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Event
    {
        [DataMember] public int EventId { get; set; }
    }
}
