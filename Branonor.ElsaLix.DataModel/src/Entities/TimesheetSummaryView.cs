/*
 * A reference-preserving data contract exposing one serialized integer identifier property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TimesheetSummaryView
    {
        [DataMember] public int TimesheetSummaryViewId { get; set; }
    }
}
