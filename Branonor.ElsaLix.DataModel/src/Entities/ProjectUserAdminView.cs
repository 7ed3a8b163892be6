/*
 * Exposes a single integer identifier through a reference-preserving data contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectUserAdminView
    {
        [DataMember] public int ProjectUserAdminViewId { get; set; }
    }
}
