/*
 * Serializable data contract with only an integer identifier, kept by reference.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectCollection
    {
        [DataMember] public int ProjectCollectionId { get; set; }
    }
}
