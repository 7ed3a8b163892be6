/*
 * Data contract holding only an integer CapabilityViewId; serialization preserves object
 * references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class CapabilityView
    {
        [DataMember] public int CapabilityViewId { get; set; }
    }
}
