/*
 * Declares a serializable type holding just one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DocumentWorkflowTransition
    {
        [DataMember] public int DocumentWorkflowTransitionId { get; set; }
    }
}
