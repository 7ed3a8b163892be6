using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference writes a shared instance once and refers back to it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProjectRolePermission
    {
        /// <summary>
        /// Untracked auto-property that defaults to 0 when never set.
        /// </summary>
        [DataMember] public int ProjectRolePermissionId { get; set; }
    }
}
