/*
 * Serializable data contract holding only an integer identifier, with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class GlobalTag
    {
        [DataMember] public int GlobalTagId { get; set; }
    }
}
