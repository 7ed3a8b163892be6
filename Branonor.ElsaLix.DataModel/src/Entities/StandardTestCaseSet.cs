/*
 * Serializable entity with only an integer StandardTestCaseSetId; IsReference keeps repeated
 * instances as a single object.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class StandardTestCaseSet
    {
        [DataMember] public int StandardTestCaseSetId { get; set; }
    }
}
