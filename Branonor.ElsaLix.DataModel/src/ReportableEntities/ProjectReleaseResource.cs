using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Project Release Resources", "ElsaLixEntities.R_ProjectReleaseResources", Artifact.WorkspaceTypeEnum.Product)]
    public class ProjectReleaseResource : R_ProjectReleaseResource
    {
    }
}
