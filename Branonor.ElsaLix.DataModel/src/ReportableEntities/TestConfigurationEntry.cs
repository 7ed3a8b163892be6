using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("TestConfigurationEntries", "ElsaLixEntities.R_TestConfigurationEntries", Artifact.WorkspaceTypeEnum.System)]
    public class TestConfigurationEntry : R_TestConfigurationEntry
    {
    }
}
