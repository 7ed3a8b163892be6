using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Events", "ElsaLixEntities.R_Events", Artifact.WorkspaceTypeEnum.System)]
    public class Event : R_Event
    {
    }
}
