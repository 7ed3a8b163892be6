/*
 * Serializable data contract with one integer id, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestRunsPendingView
    {
        [DataMember] public int TestRunsPendingViewId { get; set; }
    }
}
