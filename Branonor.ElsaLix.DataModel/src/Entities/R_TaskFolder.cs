/*
 * Exposes a single serialized integer identifier and nothing else.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class R_TaskFolder
    {
        [DataMember] public int R_TaskFolderId { get; set; }
    }
}
