/*
 * Data-contract entity that carries only its integer key, PortfolioMilestoneId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioMilestone
    {
        [DataMember] public int PortfolioMilestoneId { get; set; }
    }
}
