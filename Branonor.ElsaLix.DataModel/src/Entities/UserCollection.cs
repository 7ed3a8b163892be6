/*
 * Serializable contract carrying one integer key, with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class UserCollection
    {
        [DataMember] public int UserCollectionId { get; set; }
    }
}
