using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("RiskMitigations", "ElsaLixEntities.R_RiskMitigations", Artifact.WorkspaceTypeEnum.System)]
    public class RiskMitigation : R_RiskMitigation
    {
    }
}
