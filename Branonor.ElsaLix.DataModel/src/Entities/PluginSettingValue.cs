/*
 * Data-contract entity that carries only its integer key, PluginSettingValueId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PluginSettingValue
    {
        [DataMember] public int PluginSettingValueId { get; set; }
    }
}
