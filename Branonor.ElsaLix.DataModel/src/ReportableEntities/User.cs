using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Users", "ElsaLixEntities.R_Users", Artifact.WorkspaceTypeEnum.System)]
    public class User : R_User
    {
    }
}
