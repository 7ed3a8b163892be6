using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReleaseDiscussion
    {
        [DataMember] public int ReleaseDiscussionId { get; set; }
    }
}
