/*
 * Serializes a lone integer identifier with get and set accessors.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Release
    {
        [DataMember] public int R_ReleaseId { get; set; }
    }
}
