/*
 * Data contract with a single integer id, serialized with references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class AutomationHostView
    {
        [DataMember] public int AutomationHostViewId { get; set; }
    }
}
