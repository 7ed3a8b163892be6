/*
 * Declares a serializable type holding one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Filetype
    {
        [DataMember] public int FiletypeId { get; set; }
    }
}
