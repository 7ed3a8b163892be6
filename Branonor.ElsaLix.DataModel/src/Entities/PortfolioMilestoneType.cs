/*
 * Serializable data contract holding only an integer identifier, keeping shared references intact.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioMilestoneType
    {
        [DataMember] public int PortfolioMilestoneTypeId { get; set; }
    }
}
