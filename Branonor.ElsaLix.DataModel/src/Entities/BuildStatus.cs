/*
 * Data contract holding only an integer BuildStatusId; serialization preserves object references.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class BuildStatus
    {
        [DataMember] public int BuildStatusId { get; set; }
    }
}
