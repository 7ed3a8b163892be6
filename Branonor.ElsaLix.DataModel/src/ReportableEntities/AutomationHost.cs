using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Automation Hosts", "ElsaLixEntities.R_AutomationHosts", Artifact.WorkspaceTypeEnum.Product)]
    public class AutomationHost : R_AutomationHost
    {
    }
}
