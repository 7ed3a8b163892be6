/*
 * Declares a contract whose sole member is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestCaseIncident
    {
        [DataMember] public int R_TestCaseIncidentId { get; set; }
    }
}
