/*
 * Serializable data contract with one integer identifier, reference-preserving.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProductType
    {
        [DataMember] public int ProductTypeId { get; set; }
    }
}
