/*
 * Data-contract entity that carries only its integer key, PortfolioId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Portfolio
    {
        [DataMember] public int PortfolioId { get; set; }
    }
}
