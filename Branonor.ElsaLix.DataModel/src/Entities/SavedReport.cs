/*
 * Data-contract entity with a single integer key, SavedReportId, serialized with reference
 * preservation.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SavedReport
    {
        [DataMember] public int SavedReportId { get; set; }
    }
}
