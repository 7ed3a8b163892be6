/*
 * Data-contract entity that holds only an integer identifier and is serialized with object
 * references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TimesheetWithEntry
    {
        [DataMember] public int R_TimesheetWithEntryId { get; set; }
    }
}
