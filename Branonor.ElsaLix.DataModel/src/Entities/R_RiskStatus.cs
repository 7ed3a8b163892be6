/*
 * Serializes a single integer identifier as the only member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RiskStatus
    {
        [DataMember] public int R_RiskStatusId { get; set; }
    }
}
