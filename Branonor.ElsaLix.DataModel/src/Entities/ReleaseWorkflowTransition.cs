/*
 * Serializable contract carrying only an integer release workflow transition key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReleaseWorkflowTransition
    {
        [DataMember] public int ReleaseWorkflowTransitionId { get; set; }
    }
}
