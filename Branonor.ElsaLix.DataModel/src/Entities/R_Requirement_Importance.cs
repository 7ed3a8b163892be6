/*
 * Holds one integer identifier, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Requirement_Importance
    {
        [DataMember] public int R_Requirement_ImportanceId { get; set; }
    }
}
