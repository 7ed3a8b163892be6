/*
 * Data contract with a single integer identifier; reference identity survives serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioRequirement
    {
        [DataMember] public int PortfolioRequirementId { get; set; }
    }
}
