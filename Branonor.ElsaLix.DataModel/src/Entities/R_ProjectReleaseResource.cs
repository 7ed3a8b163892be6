/*
 * Exposes only an integer identifier through data contract serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectReleaseResource
    {
        [DataMember] public int R_ProjectReleaseResourceId { get; set; }
    }
}
