using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Requirement Incidents", "ElsaLixEntities.R_RequirementIncidents", Artifact.WorkspaceTypeEnum.System)]
    public class RequirementIncident : R_RequirementIncident
    {
    }
}
