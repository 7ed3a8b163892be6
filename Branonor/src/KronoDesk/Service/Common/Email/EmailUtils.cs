namespace Branonor.KronoDesk.Service.Common.Email
{
    public static class EmailUtils
    {
        /// <summary>A folder of a mail account (IMailServerClient.GetFolders).</summary>
        public class MailFolder
        {
            /// <summary>The folder's name on the mail server.</summary>
            public string Name { get; set; }
        }
    }
}
