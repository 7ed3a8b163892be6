using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Case Folders", "ElsaLixEntities.R_TestCaseFolders", Artifact.WorkspaceTypeEnum.Product)]
    public class TestCaseFolder : R_TestCaseFolder
    {
    }
}
