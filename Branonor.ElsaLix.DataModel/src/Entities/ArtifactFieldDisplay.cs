/*
 * Data-contract record describing one artifact field for display: its name, caption, field type
 * id, lookup property and a nullable history flag.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactFieldDisplay
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Caption { get; set; }
        [DataMember] public int ArtifactFieldTypeId { get; set; }
        [DataMember] public string LookupProperty { get; set; }
        [DataMember] public bool? IsHistoryRecorded { get; set; }
    }
}
