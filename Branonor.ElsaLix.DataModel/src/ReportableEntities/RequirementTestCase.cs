using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Requirement Test Case Coverage", "ElsaLixEntities.R_RequirementTestCases", Artifact.WorkspaceTypeEnum.Product)]
    public class RequirementTestCase : R_RequirementTestCase
    {
    }
}
