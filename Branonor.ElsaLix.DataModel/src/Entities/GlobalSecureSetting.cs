/*
 * Serializable data contract holding only an integer identifier, with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class GlobalSecureSetting
    {
        [DataMember] public int GlobalSecureSettingId { get; set; }
    }
}
