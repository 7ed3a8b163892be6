/*
 * Data contract holding only the integer TestCaseFolderReleaseViewId, with reference-preserving
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestCaseFolderReleaseView
    {
        [DataMember] public int TestCaseFolderReleaseViewId { get; set; }
    }
}
