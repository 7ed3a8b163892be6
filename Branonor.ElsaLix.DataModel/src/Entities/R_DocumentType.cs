/*
 * Holds a single integer identifier as its only data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_DocumentType
    {
        [DataMember] public int R_DocumentTypeId { get; set; }
    }
}
