using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Set Folders", "ElsaLixEntities.R_TestSetFolders", Artifact.WorkspaceTypeEnum.Product)]
    public class TestSetFolder : R_TestSetFolder
    {
    }
}
