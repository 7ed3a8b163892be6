/*
 * Declares one serialized integer identifier with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_MembershipUser
    {
        [DataMember] public int R_ProjectGroup_MembershipUserId { get; set; }
    }
}
