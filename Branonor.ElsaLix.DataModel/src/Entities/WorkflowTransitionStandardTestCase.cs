/*
 * Serializable data contract holding a single integer id, preserving object references when
 * serialized.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class WorkflowTransitionStandardTestCase
    {
        [DataMember] public int WorkflowTransitionStandardTestCaseId { get; set; }
    }
}
