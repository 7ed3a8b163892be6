/*
 * Declares a data contract whose only serialized member is an integer identifier, with object
 * references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTemplateArtifactDefault
    {
        [DataMember] public int ProjectTemplateArtifactDefaultId { get; set; }
    }
}
