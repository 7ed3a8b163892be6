/*
 * Serializable data contract with only an integer identifier, no change tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class BoardSavedView
    {
        [DataMember] public int BoardSavedViewId { get; set; }
    }
}
