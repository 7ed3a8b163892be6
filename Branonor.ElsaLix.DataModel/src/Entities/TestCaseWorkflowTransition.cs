/*
 * Defines a data-contract entity holding only an integer key, serialized by reference.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseWorkflowTransition
    {
        [DataMember] public int TestCaseWorkflowTransitionId { get; set; }
    }
}
