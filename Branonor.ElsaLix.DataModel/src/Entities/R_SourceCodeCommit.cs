/*
 * Carries one integer identifier with auto-implemented get and set.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_SourceCodeCommit
    {
        [DataMember] public int R_SourceCodeCommitId { get; set; }
    }
}
