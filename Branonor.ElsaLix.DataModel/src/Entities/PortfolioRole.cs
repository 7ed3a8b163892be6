/*
 * Serializable data contract with only an integer identifier, reference-preserving.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class PortfolioRole
    {
        [DataMember] public int PortfolioRoleId { get; set; }
    }
}
