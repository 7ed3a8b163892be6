using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Custom Property Definitions", "ElsaLixEntities.R_CustomPropertyDefinitions", Artifact.WorkspaceTypeEnum.Product)]
    public class CustomPropertyDefinition : R_CustomPropertyDefinition
    {
    }
}
