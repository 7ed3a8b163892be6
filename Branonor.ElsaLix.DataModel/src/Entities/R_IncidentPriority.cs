/*
 * Declares a type whose sole serialized state is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_IncidentPriority
    {
        [DataMember] public int R_IncidentPriorityId { get; set; }
    }
}
