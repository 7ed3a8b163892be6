/*
 * A data-contract entity that holds only an integer placeholder key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class Placeholder
    {
        [DataMember] public int PlaceholderId { get; set; }
    }
}
