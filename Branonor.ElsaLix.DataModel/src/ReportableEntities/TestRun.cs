using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Runs", "ElsaLixEntities.R_TestRuns", Artifact.WorkspaceTypeEnum.Product)]
    public class TestRun : R_TestRun
    {
    }
}
