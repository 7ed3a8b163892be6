/*
 * Serializable data contract holding only the MessageId integer.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Message
    {
        [DataMember] public int MessageId { get; set; }
    }
}
