/*
 * Declares a single integer identifier as the only data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestSetFolder
    {
        [DataMember] public int R_TestSetFolderId { get; set; }
    }
}
