/*
 * Declares a lone integer identifier as this type's only data member.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_SourceCodeAssociation
    {
        [DataMember] public int R_SourceCodeAssociationId { get; set; }
    }
}
