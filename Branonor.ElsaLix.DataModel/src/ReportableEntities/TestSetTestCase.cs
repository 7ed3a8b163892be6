using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Set Test Cases", "ElsaLixEntities.R_TestSetTestCases", Artifact.WorkspaceTypeEnum.System)]
    public class TestSetTestCase : R_TestSetTestCase
    {
    }
}
