/*
 * Data contract carrying one integer identifier, with references kept across serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioRequirementType
    {
        [DataMember] public int PortfolioRequirementTypeId { get; set; }
    }
}
