/*
 * Holds one integer identifier; shared instances are written once.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_ProjectTemplate
    {
        [DataMember] public int R_ProjectTemplateId { get; set; }
    }
}
