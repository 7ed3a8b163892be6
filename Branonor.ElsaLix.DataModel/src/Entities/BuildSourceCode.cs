/*
 * Data contract holding only an integer BuildSourceCodeId; serialization preserves object
 * references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class BuildSourceCode
    {
        [DataMember] public int BuildSourceCodeId { get; set; }
    }
}
