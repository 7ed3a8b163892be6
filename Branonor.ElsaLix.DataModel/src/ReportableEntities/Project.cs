using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Projects", "ElsaLixEntities.R_Projects", Artifact.WorkspaceTypeEnum.System)]
    public class Project : R_Project
    {
    }
}
