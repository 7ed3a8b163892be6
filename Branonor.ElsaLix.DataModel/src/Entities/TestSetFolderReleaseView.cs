/*
 * Data contract exposing a single integer id, with reference-preserving serialization enabled.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestSetFolderReleaseView
    {
        [DataMember] public int TestSetFolderReleaseViewId { get; set; }
    }
}
