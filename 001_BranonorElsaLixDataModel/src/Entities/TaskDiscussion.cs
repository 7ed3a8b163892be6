using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TaskDiscussion
    {
        [DataMember] public int TaskDiscussionId { get; set; }
    }
}
