/*
 * Holds one integer identifier as its whole serialized state.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestSet
    {
        [DataMember] public int R_TestSetId { get; set; }
    }
}
