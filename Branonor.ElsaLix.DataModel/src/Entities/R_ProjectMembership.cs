/*
 * Declares a reference-preserving contract holding one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectMembership
    {
        [DataMember] public int R_ProjectMembershipId { get; set; }
    }
}
