/*
 * Data contract holding only an integer CustomPropertyOptionValueId; serialization preserves
 * object references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class CustomPropertyOptionValue
    {
        [DataMember] public int CustomPropertyOptionValueId { get; set; }
    }
}
