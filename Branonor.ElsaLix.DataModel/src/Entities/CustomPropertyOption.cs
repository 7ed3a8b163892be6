/*
 * Data contract holding only an integer CustomPropertyOptionId; serialization preserves object
 * references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class CustomPropertyOption
    {
        [DataMember] public int CustomPropertyOptionId { get; set; }
    }
}
