using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("HistoryDetails", "ElsaLixEntities.R_HistoryDetails", Artifact.WorkspaceTypeEnum.System)]
    public class HistoryDetail : R_HistoryDetail
    {
    }
}
