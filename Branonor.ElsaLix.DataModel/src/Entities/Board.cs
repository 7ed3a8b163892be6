/*
 * Reference-preserving data contract exposing one settable integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Board
    {
        [DataMember] public int BoardId { get; set; }
    }
}
