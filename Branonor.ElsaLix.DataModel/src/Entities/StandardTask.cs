/*
 * Serializable entity exposing only its integer StandardTaskId, with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class StandardTask
    {
        [DataMember] public int StandardTaskId { get; set; }
    }
}
