/*
 * Data contract holding just one integer id, with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DashboardCustomPermission
    {
        [DataMember] public int DashboardCustomPermissionId { get; set; }
    }
}
