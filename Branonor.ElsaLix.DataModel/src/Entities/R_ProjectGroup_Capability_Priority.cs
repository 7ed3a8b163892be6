/*
 * Serializes a single integer identifier with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_Capability_Priority
    {
        [DataMember] public int R_ProjectGroup_Capability_PriorityId { get; set; }
    }
}
