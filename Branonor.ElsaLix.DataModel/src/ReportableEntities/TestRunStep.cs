using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Run Steps", "ElsaLixEntities.R_TestRunSteps", Artifact.WorkspaceTypeEnum.Product)]
    public class TestRunStep : R_TestRunStep
    {
    }
}
