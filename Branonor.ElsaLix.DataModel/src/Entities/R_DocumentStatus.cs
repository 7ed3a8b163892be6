/*
 * Serializes one integer identifier; no other state is declared.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_DocumentStatus
    {
        [DataMember] public int R_DocumentStatusId { get; set; }
    }
}
