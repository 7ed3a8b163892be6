/*
 * Reference-preserving data contract carrying only its integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DataSyncCustomPropertyMapping
    {
        [DataMember] public int DataSyncCustomPropertyMappingId { get; set; }
    }
}
