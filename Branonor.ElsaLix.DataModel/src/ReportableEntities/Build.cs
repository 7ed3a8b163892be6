using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Builds", "ElsaLixEntities.R_Builds", Artifact.WorkspaceTypeEnum.Product)]
    public class Build : R_Build
    {
    }
}
