using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Run Incidents", "ElsaLixEntities.R_TestRunIncidents", Artifact.WorkspaceTypeEnum.System)]
    public class TestRunIncident : R_TestRunIncident
    {
    }
}
