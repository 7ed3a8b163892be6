/*
 * Carries one integer identifier, serialized with object references kept.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_GlobalCustomList
    {
        [DataMember] public int R_GlobalCustomListId { get; set; }
    }
}
