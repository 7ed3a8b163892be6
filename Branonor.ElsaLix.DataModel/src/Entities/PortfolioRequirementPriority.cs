/*
 * Serializable type carrying one integer identifier, with references preserved across
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioRequirementPriority
    {
        [DataMember] public int PortfolioRequirementPriorityId { get; set; }
    }
}
