/*
 * A reference-preserving data contract with a single integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestRunStepView
    {
        [DataMember] public int TestRunStepViewId { get; set; }
    }
}
