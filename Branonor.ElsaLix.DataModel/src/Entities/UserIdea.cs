using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps identity, so one shared instance serializes only once.
    /// </summary>
    [DataContract(IsReference = true)]
    public class UserIdea
    {
        [DataMember] public int UserIdeaId { get; set; }
    }
}
