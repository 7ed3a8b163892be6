/*
 * Flat data contract without change tracking. Nullable ids and flag plus plain strings let missing
 * values stay null rather than defaulting to zero or false.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DataSyncCustomPropertyValueMappingView
    {
        [DataMember] public int? DataSyncSystemId { get; set; }
        [DataMember] public int? ProjectId { get; set; }
        [DataMember] public int? CustomPropertyValueId { get; set; }
        [DataMember] public string ExternalKey { get; set; }
        [DataMember] public string PrimaryYn { get; set; }
        [DataMember] public string CustomPropertyValueName { get; set; }
        [DataMember] public bool? IsActive { get; set; }
    }
}
