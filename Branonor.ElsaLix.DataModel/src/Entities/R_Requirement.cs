/*
 * Exposes one integer identifier, serialized with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Requirement
    {
        [DataMember] public int R_RequirementId { get; set; }
    }
}
