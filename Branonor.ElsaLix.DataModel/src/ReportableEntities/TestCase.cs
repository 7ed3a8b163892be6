using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Cases", "ElsaLixEntities.R_TestCases", Artifact.WorkspaceTypeEnum.Product)]
    public class TestCase : R_TestCase
    {
    }
}
