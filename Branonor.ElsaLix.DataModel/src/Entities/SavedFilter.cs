/*
 * Serializable entity carrying just an integer SavedFilterId; IsReference keeps shared instances
 * as one object.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class SavedFilter
    {
        [DataMember] public int SavedFilterId { get; set; }
    }
}
