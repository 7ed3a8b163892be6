/*
 * Serializable data contract holding only an integer identifier, with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class GlobalSetting
    {
        [DataMember] public int GlobalSettingId { get; set; }
    }
}
