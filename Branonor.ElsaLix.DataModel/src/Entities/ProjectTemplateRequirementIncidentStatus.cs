/*
 * Carries one integer identifier as a data member; IsReference makes a shared instance serialize
 * once.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTemplateRequirementIncidentStatus
    {
        [DataMember] public int ProjectTemplateRequirementIncidentStatusId { get; set; }
    }
}
