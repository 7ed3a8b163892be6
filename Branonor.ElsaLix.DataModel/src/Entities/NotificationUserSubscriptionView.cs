/*
 * A serializable data-contract entity that holds only an integer view key.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class NotificationUserSubscriptionView
    {
        [DataMember] public int NotificationUserSubscriptionViewId { get; set; }
    }
}
