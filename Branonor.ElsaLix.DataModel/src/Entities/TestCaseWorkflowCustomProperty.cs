using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Serialized by reference, so shared instances stay one object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestCaseWorkflowCustomProperty
    {
        [DataMember] public int TestCaseWorkflowCustomPropertyId { get; set; }
    }
}
