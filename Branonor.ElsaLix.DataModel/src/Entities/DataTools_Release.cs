/*
 * Serializable data contract holding only an integer DataTools_ReleaseId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DataTools_Release
    {
        [DataMember] public int DataTools_ReleaseId { get; set; }
    }
}
