/*
 * Serializable settings row for one list field: name, caption, field type number and visibility,
 * plus nullable position, history flag and width, and a lookup property. It has no change
 * tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ArtifactListFieldDisplay
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Caption { get; set; }
        [DataMember] public int ArtifactFieldTypeId { get; set; }
        [DataMember] public bool IsVisible { get; set; }
        [DataMember] public int? ListPosition { get; set; }
        [DataMember] public string LookupProperty { get; set; }
        [DataMember] public bool? IsHistoryRecorded { get; set; }
        [DataMember] public int? Width { get; set; }
    }
}
