using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Serialized by reference, so shared instances stay one object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestCaseWorkflow
    {
        [DataMember] public int TestCaseWorkflowId { get; set; }
    }
}
