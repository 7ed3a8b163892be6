/*
 * Serializable entity carrying only an integer RiskWorkflowCustomPropertyId, with no tracking or
 * links.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class RiskWorkflowCustomProperty
    {
        [DataMember] public int RiskWorkflowCustomPropertyId { get; set; }
    }
}
