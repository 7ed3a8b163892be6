/*
 * Declares a serializable type exposing only an integer identifier.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ExecutionStatusActiveView
    {
        [DataMember] public int ExecutionStatusActiveViewId { get; set; }
    }
}
