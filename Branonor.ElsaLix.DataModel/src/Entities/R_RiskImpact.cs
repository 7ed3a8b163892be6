/*
 * Carries a single integer identifier as its sole data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RiskImpact
    {
        [DataMember] public int R_RiskImpactId { get; set; }
    }
}
