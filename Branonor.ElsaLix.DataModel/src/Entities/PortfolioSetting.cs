/*
 * Data contract holding a single integer identifier, references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioSetting
    {
        [DataMember] public int PortfolioSettingId { get; set; }
    }
}
