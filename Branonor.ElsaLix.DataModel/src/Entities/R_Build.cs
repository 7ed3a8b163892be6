/*
 * Declares a reference-preserving contract carrying one integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_Build
    {
        [DataMember] public int R_BuildId { get; set; }
    }
}
