/*
 * Data-contract entity holding just its integer SystemCustomListValueId, serialized with reference
 * identity preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SystemCustomListValue
    {
        [DataMember] public int SystemCustomListValueId { get; set; }
    }
}
