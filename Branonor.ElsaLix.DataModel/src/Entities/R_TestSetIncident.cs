/*
 * Carries one integer identifier in a reference-preserving contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestSetIncident
    {
        [DataMember] public int R_TestSetIncidentId { get; set; }
    }
}
