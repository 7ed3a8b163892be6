/*
 * Declares a serializable type whose whole state is one integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTemplateTaskStatus
    {
        [DataMember] public int ProjectTemplateTaskStatusId { get; set; }
    }
}
