/*
 * Declares a data contract whose whole state is one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Event
    {
        [DataMember] public int R_EventId { get; set; }
    }
}
