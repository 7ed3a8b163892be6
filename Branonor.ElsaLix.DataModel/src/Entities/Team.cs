/*
 * Data contract holding one integer, TeamId, with object references preserved during
 * serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Team
    {
        [DataMember] public int TeamId { get; set; }
    }
}
