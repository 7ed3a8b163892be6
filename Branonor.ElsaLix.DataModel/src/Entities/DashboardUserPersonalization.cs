/*
 * Data contract exposing one integer identifier; references are kept when serialized.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DashboardUserPersonalization
    {
        [DataMember] public int DashboardUserPersonalizationId { get; set; }
    }
}
