/*
 * Holds only an integer identifier, marked for data contract serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Comment
    {
        [DataMember] public int R_CommentId { get; set; }
    }
}
