/*
 * Declares a reference-preserving contract with a single integer identifier member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_GlobalCustomPropertyDefinition
    {
        [DataMember] public int R_GlobalCustomPropertyDefinitionId { get; set; }
    }
}
