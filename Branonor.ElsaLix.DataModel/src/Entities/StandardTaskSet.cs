/*
 * Data-contract entity whose sole member is the integer StandardTaskSetId, serialized by
 * reference.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class StandardTaskSet
    {
        [DataMember] public int StandardTaskSetId { get; set; }
    }
}
