/*
 * Serializable contract carrying only an integer report element key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReportElement
    {
        [DataMember] public int ReportElementId { get; set; }
    }
}
