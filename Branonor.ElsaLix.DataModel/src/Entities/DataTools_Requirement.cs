/*
 * Serializable data contract carrying just one integer property, DataTools_RequirementId.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class DataTools_Requirement
    {
        [DataMember] public int DataTools_RequirementId { get; set; }
    }
}
