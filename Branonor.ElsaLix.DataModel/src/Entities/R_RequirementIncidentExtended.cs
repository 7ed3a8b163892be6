/*
 * Declares one integer identifier in a reference-preserving data contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RequirementIncidentExtended
    {
        [DataMember] public int R_RequirementIncidentExtendedId { get; set; }
    }
}
