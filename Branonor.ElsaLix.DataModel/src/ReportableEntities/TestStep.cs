using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Steps", "ElsaLixEntities.R_TestSteps", Artifact.WorkspaceTypeEnum.Product)]
    public class TestStep : R_TestStep
    {
    }
}
