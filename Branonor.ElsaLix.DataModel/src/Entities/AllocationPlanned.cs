/*
 * Data-contract entity holding only its integer key, with no change tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class AllocationPlanned
    {
        [DataMember] public int AllocationPlannedId { get; set; }
    }
}
