/*
 * Holds one integer identifier in a reference-preserving contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Portfolio
    {
        [DataMember] public int R_PortfolioId { get; set; }
    }
}
