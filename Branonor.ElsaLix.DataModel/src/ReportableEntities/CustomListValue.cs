using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Custom List Values", "ElsaLixEntities.R_CustomListValues", Artifact.WorkspaceTypeEnum.Product)]
    public class CustomListValue : R_CustomListValue
    {
    }
}
