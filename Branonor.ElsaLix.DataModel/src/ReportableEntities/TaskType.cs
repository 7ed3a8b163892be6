using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Task Types", "ElsaLixEntities.R_TaskTypes", Artifact.WorkspaceTypeEnum.System)]
    public class TaskType : R_TaskType
    {
    }
}
