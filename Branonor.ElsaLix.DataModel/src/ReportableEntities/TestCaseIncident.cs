using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Case Incidents", "ElsaLixEntities.R_TestCaseIncidents", Artifact.WorkspaceTypeEnum.System)]
    public class TestCaseIncident : R_TestCaseIncident
    {
    }
}
