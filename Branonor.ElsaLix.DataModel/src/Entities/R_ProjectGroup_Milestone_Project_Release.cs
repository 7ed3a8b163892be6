/*
 * Carries only an integer identifier in a reference-preserving data contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_Milestone_Project_Release
    {
        [DataMember] public int R_ProjectGroup_Milestone_Project_ReleaseId { get; set; }
    }
}
