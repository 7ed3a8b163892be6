/*
 * Serializable contract carrying only an integer release test case folder key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReleaseTestCaseFolder
    {
        [DataMember] public int ReleaseTestCaseFolderId { get; set; }
    }
}
