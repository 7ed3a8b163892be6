/*
 * Holds a lone integer identifier, serialized through a reference-preserving contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_Capability_Status
    {
        [DataMember] public int R_ProjectGroup_Capability_StatusId { get; set; }
    }
}
