/*
 * Serializable contract carrying only an integer report custom section key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReportCustomSection
    {
        [DataMember] public int ReportCustomSectionId { get; set; }
    }
}
