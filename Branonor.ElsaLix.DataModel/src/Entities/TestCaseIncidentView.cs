/*
 * Data contract holding only the integer TestCaseIncidentViewId, with reference-preserving
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseIncidentView
    {
        [DataMember] public int TestCaseIncidentViewId { get; set; }
    }
}
