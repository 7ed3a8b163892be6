/*
 * Serializable data contract holding only an integer identifier, with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Graph
    {
        [DataMember] public int GraphId { get; set; }
    }
}
