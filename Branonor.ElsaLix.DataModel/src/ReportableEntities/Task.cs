using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Tasks", "ElsaLixEntities.R_Tasks", Artifact.WorkspaceTypeEnum.Product)]
    public class Task : R_Task
    {
    }
}
