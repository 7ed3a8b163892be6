/*
 * Exposes a single integer identifier with reference-preserving serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Incident
    {
        [DataMember] public int R_IncidentId { get; set; }
    }
}
