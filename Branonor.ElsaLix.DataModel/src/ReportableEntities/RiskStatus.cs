using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Risk Statuses", "ElsaLixEntities.R_RiskStatuses", Artifact.WorkspaceTypeEnum.System)]
    public class RiskStatus : R_RiskStatus
    {
    }
}
