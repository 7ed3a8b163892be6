using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Risk Impacts", "ElsaLixEntities.R_RiskImpacts", Artifact.WorkspaceTypeEnum.System)]
    public class RiskImpact : R_RiskImpact
    {
    }
}
