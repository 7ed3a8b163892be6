/*
 * Declares a data contract carrying one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_IncidentType
    {
        [DataMember] public int R_IncidentTypeId { get; set; }
    }
}
