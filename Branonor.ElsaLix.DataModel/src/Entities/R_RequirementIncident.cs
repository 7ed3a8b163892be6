/*
 * Holds a single integer identifier as this contract's only member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RequirementIncident
    {
        [DataMember] public int R_RequirementIncidentId { get; set; }
    }
}
