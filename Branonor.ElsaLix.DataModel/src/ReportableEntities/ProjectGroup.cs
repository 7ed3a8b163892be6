using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Project Groups", "ElsaLixEntities.R_ProjectGroups", Artifact.WorkspaceTypeEnum.System)]
    public class ProjectGroup : R_ProjectGroup
    {
    }
}
