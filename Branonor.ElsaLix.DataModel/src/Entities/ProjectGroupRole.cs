/*
 * Declares a data-contract entity holding only an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectGroupRole
    {
        [DataMember] public int ProjectGroupRoleId { get; set; }
    }
}
