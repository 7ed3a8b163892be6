/*
 * Serializable data contract holding one integer identifier, with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class AttachmentVersionView
    {
        [DataMember] public int AttachmentVersionViewId { get; set; }
    }
}
