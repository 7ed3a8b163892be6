/*
 * A data contract with one integer identifier, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestRunIncidentView
    {
        [DataMember] public int TestRunIncidentViewId { get; set; }
    }
}
