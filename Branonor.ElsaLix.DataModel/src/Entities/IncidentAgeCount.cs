/*
 * Serializable row pairing an age label with a count that may be null.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class IncidentAgeCount
    {
        [DataMember] public string Age { get; set; }
        [DataMember] public int? Count { get; set; }
    }
}
