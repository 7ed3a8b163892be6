using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Components", "ElsaLixEntities.R_Components", Artifact.WorkspaceTypeEnum.Product)]
    public class Component : R_Component
    {
    }
}
