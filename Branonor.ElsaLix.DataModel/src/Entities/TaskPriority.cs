/*
 * Data contract with one integer identifier and reference-preserving serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TaskPriority
    {
        [DataMember] public int TaskPriorityId { get; set; }
    }
}
