/*
 * Defines a reference-preserving data contract that exposes a single integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTemplateRequirementStatus
    {
        [DataMember] public int ProjectTemplateRequirementStatusId { get; set; }
    }
}
