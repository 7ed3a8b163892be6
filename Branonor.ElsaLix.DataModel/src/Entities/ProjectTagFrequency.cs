/*
 * Declares a data-contract entity holding only an integer identifier, references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectTagFrequency
    {
        [DataMember] public int ProjectTagFrequencyId { get; set; }
    }
}
