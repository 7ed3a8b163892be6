/*
 * Serializable data contract exposing a single integer identifier, reference-preserving.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioRequirementStatus
    {
        [DataMember] public int PortfolioRequirementStatusId { get; set; }
    }
}
