/*
 * Serializable contract carrying only an integer report generated key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReportGenerated
    {
        [DataMember] public int ReportGeneratedId { get; set; }
    }
}
