/*
 * Data-contract entity that holds just an integer identifier and is serialized by reference.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_User
    {
        [DataMember] public int R_UserId { get; set; }
    }
}
