/*
 * Serializable data contract holding just an integer identifier, with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioMilestoneStatus
    {
        [DataMember] public int PortfolioMilestoneStatusId { get; set; }
    }
}
