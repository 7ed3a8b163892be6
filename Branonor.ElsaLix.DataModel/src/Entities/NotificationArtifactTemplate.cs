/*
 * A data-contract entity that carries only an integer key, with object references kept on
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class NotificationArtifactTemplate
    {
        [DataMember] public int NotificationArtifactTemplateId { get; set; }
    }
}
