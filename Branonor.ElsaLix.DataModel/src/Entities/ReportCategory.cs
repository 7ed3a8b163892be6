/*
 * Serializable contract carrying only an integer report category key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ReportCategory
    {
        [DataMember] public int ReportCategoryId { get; set; }
    }
}
