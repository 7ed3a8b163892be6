/*
 * Serializable contract carrying only an integer report format key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReportFormat
    {
        [DataMember] public int ReportFormatId { get; set; }
    }
}
