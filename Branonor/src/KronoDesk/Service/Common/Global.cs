using System;
using System.IO;

namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>Values shared by the whole service.</summary>
    public static class Global
    {
        /// <summary>The folder holding the settings file, the message ID files and the overflow log files.</summary>
        public static string APP_DATA_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Branonor", "KronoDeskEmailPoll");
    }
}
