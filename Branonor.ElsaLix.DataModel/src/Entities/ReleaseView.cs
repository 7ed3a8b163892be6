using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Key-only entity. IsReference keeps one serialized instance per object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ReleaseView
    {
        [DataMember] public int ReleaseViewId { get; set; }
    }
}
