/*
 * Holds only an integer identifier marked as a data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TaskType
    {
        [DataMember] public int R_TaskTypeId { get; set; }
    }
}
