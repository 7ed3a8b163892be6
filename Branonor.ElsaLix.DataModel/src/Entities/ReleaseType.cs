/*
 * Serializable contract carrying only an integer release type key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReleaseType
    {
        [DataMember] public int ReleaseTypeId { get; set; }
    }
}
