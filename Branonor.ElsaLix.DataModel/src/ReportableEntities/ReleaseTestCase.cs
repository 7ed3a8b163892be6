using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Release Test Case Mapping", "ElsaLixEntities.R_ReleaseTestCases", Artifact.WorkspaceTypeEnum.Product)]
    public class ReleaseTestCase : R_ReleaseTestCase
    {
    }
}
