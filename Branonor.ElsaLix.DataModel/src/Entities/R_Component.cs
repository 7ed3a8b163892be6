/*
 * Declares one integer identifier as the sole serialized member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Component
    {
        [DataMember] public int R_ComponentId { get; set; }
    }
}
