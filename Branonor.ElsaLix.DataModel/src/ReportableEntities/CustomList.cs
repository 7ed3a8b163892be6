using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Custom Lists", "ElsaLixEntities.R_CustomLists", Artifact.WorkspaceTypeEnum.Product)]
    public class CustomList : R_CustomList
    {
    }
}
