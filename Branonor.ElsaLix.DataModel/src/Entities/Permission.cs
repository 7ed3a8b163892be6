/*
 * A data-contract entity that holds only an integer permission key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Permission
    {
        [DataMember] public int PermissionId { get; set; }
    }
}
