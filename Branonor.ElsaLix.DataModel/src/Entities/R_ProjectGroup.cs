/*
 * Carries one integer identifier; no other members are declared.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectGroup
    {
        [DataMember] public int R_ProjectGroupId { get; set; }
    }
}
