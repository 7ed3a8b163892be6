/*
 * Exposes one integer identifier in a reference-preserving data contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_CustomListValue
    {
        [DataMember] public int R_CustomListValueId { get; set; }
    }
}
