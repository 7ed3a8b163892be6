/*
 * Data contract holding only an integer BuildViewId; serialization preserves object references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class BuildView
    {
        [DataMember] public int BuildViewId { get; set; }
    }
}
