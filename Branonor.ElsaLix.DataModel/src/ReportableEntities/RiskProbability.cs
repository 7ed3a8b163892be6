using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Risk Probabilities", "ElsaLixEntities.R_RiskProbabilities", Artifact.WorkspaceTypeEnum.System)]
    public class RiskProbability : R_RiskProbability
    {
    }
}
