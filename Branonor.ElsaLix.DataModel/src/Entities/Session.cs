/*
 * Minimal data-contract entity: one integer SessionId, with references kept intact on
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Session
    {
        [DataMember] public int SessionId { get; set; }
    }
}
