/*
 * Data contract carrying two integers, ArtifactTypeId and ArtifactFieldId, with object references
 * preserved during serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TemplateRemapStandardFieldsInfo
    {
        [DataMember] public int ArtifactTypeId { get; set; }
        [DataMember] public int ArtifactFieldId { get; set; }
    }
}
