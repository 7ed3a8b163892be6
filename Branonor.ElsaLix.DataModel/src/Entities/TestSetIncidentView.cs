/*
 * Serializable contract holding one integer id, with object references kept during serialization.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class TestSetIncidentView
    {
        [DataMember] public int TestSetIncidentViewId { get; set; }
    }
}
