/*
 * Serializable shape with a single integer id and reference preservation switched on.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DashboardGlobalPersonalization
    {
        [DataMember] public int DashboardGlobalPersonalizationId { get; set; }
    }
}
