/*
 * Serializable type exposing one integer identifier, with shared references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioSettingValue
    {
        [DataMember] public int PortfolioSettingValueId { get; set; }
    }
}
