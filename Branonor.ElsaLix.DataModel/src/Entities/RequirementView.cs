/*
 * Serializable contract holding only an integer RequirementViewId, with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementView
    {
        [DataMember] public int RequirementViewId { get; set; }
    }
}
