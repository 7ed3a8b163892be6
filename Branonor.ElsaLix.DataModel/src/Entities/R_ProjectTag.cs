/*
 * Declares a single integer identifier as the only data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectTag
    {
        [DataMember] public int R_ProjectTagId { get; set; }
    }
}
