/*
 * Declares a data contract containing only an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ReleaseTestCase
    {
        [DataMember] public int R_ReleaseTestCaseId { get; set; }
    }
}
