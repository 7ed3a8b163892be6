using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Case Types", "ElsaLixEntities.R_TestCaseTypes", Artifact.WorkspaceTypeEnum.System)]
    public class TestCaseType : R_TestCaseType
    {
    }
}
