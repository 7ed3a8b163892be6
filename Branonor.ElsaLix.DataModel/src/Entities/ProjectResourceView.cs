/*
 * Declares a data-contract entity holding only an integer identifier, references preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectResourceView
    {
        [DataMember] public int ProjectResourceViewId { get; set; }
    }
}
