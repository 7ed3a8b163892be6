/*
 * Carries only an integer identifier, serialized with object references kept.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectView
    {
        [DataMember] public int ProjectViewId { get; set; }
    }
}
