using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Comments", "ElsaLixEntities.R_Comments", Artifact.WorkspaceTypeEnum.System)]
    public class Comment : R_Comment
    {
    }
}
