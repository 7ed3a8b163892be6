using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Incidents", "ElsaLixEntities.R_Incidents", Artifact.WorkspaceTypeEnum.Product)]
    public class Incident : R_Incident
    {
    }
}
