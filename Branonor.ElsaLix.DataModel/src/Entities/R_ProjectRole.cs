/*
 * Carries one integer identifier as its whole serialized state.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectRole
    {
        [DataMember] public int R_ProjectRoleId { get; set; }
    }
}
