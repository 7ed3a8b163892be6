/*
 * Declares one integer identifier as the sole member of a reference-preserving contract.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TestConfigurationEntry
    {
        [DataMember] public int R_TestConfigurationEntryId { get; set; }
    }
}
