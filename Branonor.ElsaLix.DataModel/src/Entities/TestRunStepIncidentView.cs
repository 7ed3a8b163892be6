/*
 * A serializable record holding only an integer identifier, with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestRunStepIncidentView
    {
        [DataMember] public int TestRunStepIncidentViewId { get; set; }
    }
}
