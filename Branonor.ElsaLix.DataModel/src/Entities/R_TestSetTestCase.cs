/*
 * Serializes a single integer identifier; no other members exist.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestSetTestCase
    {
        [DataMember] public int R_TestSetTestCaseId { get; set; }
    }
}
