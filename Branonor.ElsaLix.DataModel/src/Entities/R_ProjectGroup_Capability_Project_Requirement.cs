/*
 * Declares a data contract whose only member is one integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_Capability_Project_Requirement
    {
        [DataMember] public int R_ProjectGroup_Capability_Project_RequirementId { get; set; }
    }
}
