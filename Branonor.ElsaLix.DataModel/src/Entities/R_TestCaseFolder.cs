/*
 * Serializes one integer identifier; shared instances appear once.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestCaseFolder
    {
        [DataMember] public int R_TestCaseFolderId { get; set; }
    }
}
