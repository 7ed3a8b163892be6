/*
 * Serializable contract carrying only a dashboard's integer identifier, with reference
 * preservation.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Dashboard
    {
        [DataMember] public int DashboardId { get; set; }
    }
}
