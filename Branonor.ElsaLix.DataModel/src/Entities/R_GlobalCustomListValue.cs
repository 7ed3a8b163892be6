/*
 * Exposes only an integer identifier; the setter accepts any int value.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_GlobalCustomListValue
    {
        [DataMember] public int R_GlobalCustomListValueId { get; set; }
    }
}
