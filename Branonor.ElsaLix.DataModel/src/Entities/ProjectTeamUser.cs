/*
 * Declares a data-contract entity holding only an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTeamUser
    {
        [DataMember] public int ProjectTeamUserId { get; set; }
    }
}
