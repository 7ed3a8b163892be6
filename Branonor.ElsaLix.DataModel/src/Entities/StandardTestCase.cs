/*
 * Carries one integer key, StandardTestCaseId, as a data contract that preserves shared
 * references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class StandardTestCase
    {
        [DataMember] public int StandardTestCaseId { get; set; }
    }
}
