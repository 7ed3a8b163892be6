/*
 * Holds an integer identifier as its only member; object references are preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_AttachmentVersion
    {
        [DataMember] public int R_AttachmentVersionId { get; set; }
    }
}
