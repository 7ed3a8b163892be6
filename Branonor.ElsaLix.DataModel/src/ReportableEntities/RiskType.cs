using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Risk Types", "ElsaLixEntities.R_RiskTypes", Artifact.WorkspaceTypeEnum.System)]
    public class RiskType : R_RiskType
    {
    }
}
