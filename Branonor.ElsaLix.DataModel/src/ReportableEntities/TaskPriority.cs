using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Task Priorities", "ElsaLixEntities.R_TaskPriorities", Artifact.WorkspaceTypeEnum.System)]
    public class TaskPriority : R_TaskPriority
    {
    }
}
