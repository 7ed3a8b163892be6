/*
 * Serializable data contract holding only an integer identifier, with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class GraphCustom
    {
        [DataMember] public int GraphCustomId { get; set; }
    }
}
