/*
 * Reference-preserving data contract whose only serialized member is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class AutomationFloatingLicense
    {
        [DataMember] public int AutomationFloatingLicenseId { get; set; }
    }
}
