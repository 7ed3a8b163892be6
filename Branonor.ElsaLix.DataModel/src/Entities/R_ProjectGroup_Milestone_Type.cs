/*
 * Holds a single integer identifier marked as a data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_Milestone_Type
    {
        [DataMember] public int R_ProjectGroup_Milestone_TypeId { get; set; }
    }
}
