/*
 * Exposes only an integer identifier, references kept on serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RiskProbability
    {
        [DataMember] public int R_RiskProbabilityId { get; set; }
    }
}
