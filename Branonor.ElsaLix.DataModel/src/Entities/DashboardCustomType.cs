/*
 * Reference-preserving data contract whose only member is an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DashboardCustomType
    {
        [DataMember] public int DashboardCustomTypeId { get; set; }
    }
}
