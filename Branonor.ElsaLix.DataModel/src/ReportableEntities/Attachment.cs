using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Represents a reportable artifact of the same name
    /// </summary>
    [ReportableEntity("Attachments", "ElsaLixEntities.R_Attachments", Artifact.WorkspaceTypeEnum.Product)]
    public class Attachment : R_Attachment
    {
    }
}
