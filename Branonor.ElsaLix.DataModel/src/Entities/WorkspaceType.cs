/*
 * Serializable data contract with one integer id, kept by object reference.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class WorkspaceType
    {
        [DataMember] public int WorkspaceTypeId { get; set; }
    }
}
