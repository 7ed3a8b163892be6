using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Requirement Types", "ElsaLixEntities.R_RequirementTypes", Artifact.WorkspaceTypeEnum.System)]
    public class RequirementType : R_RequirementType
    {
    }
}
