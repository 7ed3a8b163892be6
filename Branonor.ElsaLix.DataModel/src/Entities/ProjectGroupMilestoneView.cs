/*
 * Declares a data-contract entity holding only an integer identifier, with object references
 * preserved.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class ProjectGroupMilestoneView
    {
        [DataMember] public int ProjectGroupMilestoneViewId { get; set; }
    }
}
