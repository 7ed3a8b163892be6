/*
 * Serializable contract with one integer key, references preserved by the serializer.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class UserView
    {
        [DataMember] public int UserViewId { get; set; }
    }
}
