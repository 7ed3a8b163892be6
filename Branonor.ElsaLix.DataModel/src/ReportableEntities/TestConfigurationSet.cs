using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("TestConfigurationSets", "ElsaLixEntities.R_TestConfigurationSets", Artifact.WorkspaceTypeEnum.Program)]
    public class TestConfigurationSet : R_TestConfigurationSet
    {
    }
}
