/*
 * Declares one integer identifier in a data contract that preserves references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TaskPriority
    {
        [DataMember] public int R_TaskPriorityId { get; set; }
    }
}
