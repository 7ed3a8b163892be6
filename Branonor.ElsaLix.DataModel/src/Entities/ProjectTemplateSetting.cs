/*
 * Serializes one integer identifier; the auto-property setter accepts any int, including zero.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTemplateSetting
    {
        [DataMember] public int ProjectTemplateSettingId { get; set; }
    }
}
