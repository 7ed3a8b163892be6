/*
 * Declares a type whose only serialized state is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_RequirementType
    {
        [DataMember] public int R_RequirementTypeId { get; set; }
    }
}
