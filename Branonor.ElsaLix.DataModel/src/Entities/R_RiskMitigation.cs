/*
 * Declares a serializable contract with one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RiskMitigation
    {
        [DataMember] public int R_RiskMitigationId { get; set; }
    }
}
