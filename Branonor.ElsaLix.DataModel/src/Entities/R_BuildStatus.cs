/*
 * Serializes a lone integer identifier with auto-implemented accessors.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_BuildStatus
    {
        [DataMember] public int R_BuildStatusId { get; set; }
    }
}
