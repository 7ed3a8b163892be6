using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Risks", "ElsaLixEntities.R_Risks", Artifact.WorkspaceTypeEnum.Product)]
    public class Risk : R_Risk
    {
    }
}
