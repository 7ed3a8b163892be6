using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the serializer keep shared instances as one object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProjectForUserView
    {
        [DataMember] public int ProjectForUserViewId { get; set; }
    }
}
