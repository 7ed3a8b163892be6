/*
 * A reference-preserving data contract exposing one serialized integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestStepIncidentView
    {
        [DataMember] public int TestStepIncidentViewId { get; set; }
    }
}
