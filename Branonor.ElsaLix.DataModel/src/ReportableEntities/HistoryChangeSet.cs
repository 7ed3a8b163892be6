using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("History Change Sets", "ElsaLixEntities.R_HistoryChangeSets", Artifact.WorkspaceTypeEnum.Product)]
    public class HistoryChangeSet : R_HistoryChangeSet
    {
    }
}
