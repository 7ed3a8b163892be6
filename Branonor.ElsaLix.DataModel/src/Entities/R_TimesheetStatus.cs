/*
 * Declares one integer identifier, serialized with object references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TimesheetStatus
    {
        [DataMember] public int R_TimesheetStatusId { get; set; }
    }
}
