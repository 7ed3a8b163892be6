/*
 * Serializable entity whose only member is its integer SavedFilterEntryId, serialized by
 * reference.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SavedFilterEntry
    {
        [DataMember] public int SavedFilterEntryId { get; set; }
    }
}
