/*
 * Holds a single integer identifier property, serialized with references kept.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestConfigurationSet
    {
        [DataMember] public int R_TestConfigurationSetId { get; set; }
    }
}
