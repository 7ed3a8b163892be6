/*
 * Carries a single integer identifier; shared instances serialize once.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_CustomList
    {
        [DataMember] public int R_CustomListId { get; set; }
    }
}
