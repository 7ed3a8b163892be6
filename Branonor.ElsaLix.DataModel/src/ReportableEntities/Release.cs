using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Releases", "ElsaLixEntities.R_Releases", Artifact.WorkspaceTypeEnum.Product)]
    public class Release : R_Release
    {
    }
}
