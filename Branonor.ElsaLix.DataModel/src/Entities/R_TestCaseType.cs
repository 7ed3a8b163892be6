/*
 * Exposes one integer identifier as the only serialized property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestCaseType
    {
        [DataMember] public int R_TestCaseTypeId { get; set; }
    }
}
