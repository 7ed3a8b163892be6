// Stand-in for Rebex.Net (the paid Rebex mail library, not served): only the EWS folder ID the
// project calls.
namespace Rebex.Net
{
    /// <summary>Identifies a folder of an Exchange (EWS) mailbox.</summary>
    public class EwsFolderId
    {
        /// <summary>The mailbox's inbox.</summary>
        public static readonly EwsFolderId Inbox = new EwsFolderId("inbox");

        private readonly string id;

        private EwsFolderId(string id)
        {
            this.id = id;
        }

        public override string ToString()
        {
            return id;
        }
    }
}
