/*
 * Plain serializable record with one integer identifier and no change tracking.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class BackgroundProcess
    {
        [DataMember] public int BackgroundProcessId { get; set; }
    }
}
