/*
 * Declares one integer identifier as this contract's only data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_AttachmentFolder
    {
        [DataMember] public int R_AttachmentFolderId { get; set; }
    }
}
