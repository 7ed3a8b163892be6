using System.Collections.Generic;

namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>The older settings file's contents, saved as plain XML; read only to be upgraded (FileUtils).</summary>
    public class SettingsStorage_100
    {
        public List<WebApplicationDetails> Application_Servers { get; set; }
        public List<EmailServerAccountDetails> Email_Accounts { get; set; }
        public List<string> Ignore_Addresses { get; set; }
        public List<string> Ignore_Headers { get; set; }
        public List<string> Ignore_Words { get; set; }
        public int PollInterval { get; set; }
        public bool System_Initialized { get; set; }
        public bool EnableTrace { get; set; }
    }
}
