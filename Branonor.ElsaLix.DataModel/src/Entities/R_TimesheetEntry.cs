/*
 * Exposes only an integer identifier marked for data contract serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TimesheetEntry
    {
        [DataMember] public int R_TimesheetEntryId { get; set; }
    }
}
