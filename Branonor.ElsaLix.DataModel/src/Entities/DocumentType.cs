/*
 * Serializable data contract exposing a single integer DocumentTypeId property.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DocumentType
    {
        [DataMember] public int DocumentTypeId { get; set; }
    }
}
