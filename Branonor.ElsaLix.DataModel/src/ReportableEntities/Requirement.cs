 
using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Requirements", "ElsaLixEntities.R_Requirements", Artifact.WorkspaceTypeEnum.Product)]
    public class Requirement : R_Requirement
    {
    }
}
