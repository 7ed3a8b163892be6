using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Test Sets", "ElsaLixEntities.R_TestSets", Artifact.WorkspaceTypeEnum.Product)]
    public class TestSet : R_TestSet
    {
    }
}
