/*
 * Holds only an integer identifier, marked as a data member of a reference-preserving contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTemplateSettingValue
    {
        [DataMember] public int ProjectTemplateSettingValueId { get; set; }
    }
}
