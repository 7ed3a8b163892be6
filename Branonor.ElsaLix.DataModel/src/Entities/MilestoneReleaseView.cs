/*
 * Serializable data contract that carries only the MilestoneReleaseViewId integer.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class MilestoneReleaseView
    {
        [DataMember] public int MilestoneReleaseViewId { get; set; }
    }
}
