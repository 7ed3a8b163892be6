/*
 * Holds only the integer SavedReportViewId as a serializable data contract that preserves object
 * identity.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SavedReportView
    {
        [DataMember] public int SavedReportViewId { get; set; }
    }
}
