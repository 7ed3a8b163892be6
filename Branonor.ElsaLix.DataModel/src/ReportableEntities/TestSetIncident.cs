using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Set Incidents", "ElsaLixEntities.R_TestSetIncidents", Artifact.WorkspaceTypeEnum.System)]
    public class TestSetIncident : R_TestSetIncident
    {
    }
}
