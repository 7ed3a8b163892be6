/*
 * Declares one serialized integer identifier and no other members.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectUserView
    {
        [DataMember] public int ProjectUserViewId { get; set; }
    }
}
