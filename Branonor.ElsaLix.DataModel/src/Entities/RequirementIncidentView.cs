/*
 * Serializable data contract that carries one integer identifier and nothing else.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RequirementIncidentView
    {
        [DataMember] public int RequirementIncidentViewId { get; set; }
    }
}
