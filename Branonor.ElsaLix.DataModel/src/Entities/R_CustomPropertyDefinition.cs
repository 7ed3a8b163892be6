/*
 * Declares a serializable type holding only an integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_CustomPropertyDefinition
    {
        [DataMember] public int R_CustomPropertyDefinitionId { get; set; }
    }
}
