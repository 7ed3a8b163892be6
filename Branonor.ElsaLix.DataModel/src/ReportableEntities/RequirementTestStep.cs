using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Requirement Test Step Coverage", "ElsaLixEntities.R_RequirementTestSteps", Artifact.WorkspaceTypeEnum.Product)]
    public class RequirementTestStep : R_RequirementTestStep
    {
    }
}
