/*
 * Holds the service settings in their current JSON form and upgrades the older XML form into it.
 * Every list starts out empty instead of null, and ConvertFrom keeps that rule for upgraded files
 * by putting an empty list wherever the old file had none, so code reading the settings can
 * enumerate any list without a null check.
 */
using System.Collections.Generic;

namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>The settings file's contents, saved as (encrypted) JSON.</summary>
    public class SettingsStorage_300
    {
        /// <summary>
        /// Each new object gets its own empty lists, so settings built in code can be added to at
        /// once, as the example does with Application_Servers.
        /// </summary>
        public List<WebApplicationDetails> Application_Servers { get; set; } = new List<WebApplicationDetails>();
        public List<EmailServerAccountDetails> Email_Accounts { get; set; } = new List<EmailServerAccountDetails>();
        public List<string> Ignore_Addresses { get; set; } = new List<string>();
        public List<string> Ignore_Headers { get; set; } = new List<string>();
        public List<string> Ignore_Words { get; set; } = new List<string>();
        /// <summary>Minutes between two polls of the mail accounts.</summary>
        public int PollInterval { get; set; }
        public bool System_Initialized { get; set; }
        public bool EnableTrace { get; set; }

        /// <summary>Upgrades the settings read from an older XML settings file.</summary>
        public static SettingsStorage_300 ConvertFrom(SettingsStorage_100 old)
        {
            return new SettingsStorage_300()
            {
                Application_Servers = old.Application_Servers ?? new List<WebApplicationDetails>(),
                Email_Accounts = old.Email_Accounts ?? new List<EmailServerAccountDetails>(),
                Ignore_Addresses = old.Ignore_Addresses ?? new List<string>(),
                Ignore_Headers = old.Ignore_Headers ?? new List<string>(),
                Ignore_Words = old.Ignore_Words ?? new List<string>(),
                PollInterval = old.PollInterval,
                System_Initialized = old.System_Initialized,
                EnableTrace = old.EnableTrace
            };
        }
    }
}
