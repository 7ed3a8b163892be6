using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Branonor.KronoDesk.Service.Common
{
    public class EvtLogger
    {
        protected static EventLog applicationEventLog = null;
        private static readonly string nl = Environment.NewLine;
        private static readonly string nl2 = Environment.NewLine + Environment.NewLine;

        /// <summary>Holds the last exception information</summary>
        public class LastKronoException
        {
            /// <summary>The type of the last exception</summary>
            public Type LastExceptionType { get; set; }
            /// <summary>The time of the last exception</summary>
            public DateTime LastExceptionDate { get; set; }
            /// <summary>The stack trace of the last exception</summary>
            public string LastExceptionStackTrace { get; set; }

            public EventLogType LastMessageType { get; set; }
        }

        /// <summary>Holds the last exception information</summary>
        private static LastKronoException _lastException = new LastKronoException();

        private static bool _traceEnabled = false;
        /// <summary>Is trace logging enabled?</summary>
        /// <remarks>Setup so that turning it on can instantly log a beginning, and turning it off end a logging session.</remarks>
        public static bool IsTraceEnabled
        {
            get { return _traceEnabled; }
            set
            {
                if (value != _traceEnabled)
                {
                    if (!value) Info("Turning trace logging off.");
                    _traceEnabled = value;
                    if (value) Info("Turning trace logging on.");
                }
            }
        }

        static EvtLogger()
        {
            // Ensure the sources exist
            EvtLogger.CreateSource();
            // Don't need to check if exists due to registry entries. Can create multiple, as the last one just gets the events.
            EvtLogger.applicationEventLog = new EventLog("Application", ".", "BranonorEmailPoll");
        }

        #region Logging

        public static void Log(EventLogType LogType, System.Exception exception = null, string message = null)
        {
            // Message parts
            string message_total = "";

            if (LogType == EventLogType.Func_Exit || LogType == EventLogType.Func_Enter)
            {
                if (LogType == EventLogType.Func_Enter)
                    message = "-=> Entering";
                else if (LogType == EventLogType.Func_Exit)
                    message = "<=- Leaving";
                LogType = (_traceEnabled) ? EventLogType.Information : EventLogType.None;
            }

            // Setup the message
            if (!String.IsNullOrWhiteSpace(message)) message_total += message + nl;
            message_total += DecodeException(exception);

            bool writeMsg = true;

            // Iterate up through the inner exceptions
            if (exception != null)
            {
                if (Monitor.TryEnter(_lastException, 100))
                    try
                    {
                        if (_lastException.LastExceptionStackTrace == exception.StackTrace && _lastException.LastExceptionType == exception.GetType()
                            && _lastException.LastMessageType == LogType)
                            writeMsg = (_lastException.LastExceptionDate <= DateTime.Now);
                        _lastException.LastExceptionDate = System.DateTime.Now.AddSeconds(2);
                        _lastException.LastExceptionStackTrace = exception.StackTrace;
                        _lastException.LastExceptionType = exception.GetType();
                        _lastException.LastMessageType = LogType;
                    }
                    finally
                    {
                        Monitor.Exit(_lastException);
                    }
            }

            if (writeMsg && LogType != EventLogType.None)
            {
                bool do_exception_circumvent = false;

                try
                {
                    message_total = message_total.Trim();
                    do_exception_circumvent = (message_total.Length > 2032);
                    if (LogType < EventLogType.Information || _traceEnabled)
                        applicationEventLog?.WriteEntry(
                            (do_exception_circumvent)
                                ? message_total.Substring(0, 2032) + nl + "--TRIMMED--"
                                : message_total , (System.Diagnostics.EventLogEntryType)LogType);
                }
                catch
                {//Safeguard against just writing to the message file for too long a message
                    do_exception_circumvent = true;
                }

                if (do_exception_circumvent)
                {
                    string exceptionFileFolder = Global.APP_DATA_PATH;
                    System.IO.Directory.CreateDirectory(exceptionFileFolder);
                    string exceptionFileName = "EmailImporter_" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
                    using (System.IO.StreamWriter exceptionFile = System.IO.File.AppendText(System.IO.Path.Combine(exceptionFileFolder, exceptionFileName)))
                    {
                        exceptionFile.WriteLine(message_total + nl2 + nl2);
                    }
                }
            }
        }

        /// <summary>Wrappers for 'Log(...)'</summary>

        /// <summary>DItto.</summary>
        /// <param name="message">The message to show</param>
        public static void Info(string message)
        {
            EvtLogger.Log(EventLogType.Information, message: message);
        }
        /// <summary>DItto.</summary>
        /// <param name="exception">(Optional) The exception to generate the message from</param>
        /// <param name="message">(Optional) The message to concatenate before the generated exception values</param>
        public static void Warning(System.Exception exception = null, string message = null)
        {
            EvtLogger.Log(EventLogType.Warning, exception, message);
        }
        /// <summary>DItto.</summary>
        /// <param name="exception">(Optional) The exception to generate the message from</param>
        /// <param name="message">(Optional) The message to concatenate before the generated exception values</param>
        public static void Error(System.Exception exception = null, string message = null)
        {
            EvtLogger.Log(EventLogType.Error, exception, message);
        }
        /// <summary>Logs entering a function/method</summary>
        public static void Enter()
        {
            EvtLogger.Log(EventLogType.Func_Enter);
        }
        /// <summary>Logs exiting a function/method</summary>
        public static void Exit()
        {
            EvtLogger.Log(EventLogType.Func_Exit);
        }
        #endregion

        #region Event Log

        /// <summary>Creates the registry entries for the event source if it does not exist.</summary>
        private static void CreateSource()
        {
            // Switch the source from the system code to ours if it has not been done already
            string system_patch = "Application";
            // Set the different source entry namespace base
            string systemEntry = "SYSTEM\\CurrentControlSet\\Services\\EventLog\\" + system_patch;

            // get the event source name
            RegistryKey appSource = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(systemEntry + "\\BranonorEmailPoll");

            // check to see if the source exists and create it if it doesn't
            if (appSource == null)
            {
                // we need to create it
                Microsoft.Win32.Registry.LocalMachine.CreateSubKey(systemEntry + "\\BranonorEmailPoll");
                // open the subkey for our use
                appSource = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(systemEntry + "\\BranonorEmailPoll");
            }

            // see if we have set the message path already
            if (appSource.GetValue("EventMessageFile") == null)
            {
                // get the directory of our dll for the framework (platform independent since we want ALL possible locations)
                RegistryKey frameworkDir = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NetFramework\");
                if (frameworkDir != null)
                {
                    object frameworkObject = frameworkDir.GetValue("InstallRoot", null);
                    if (frameworkObject != null)
                    {
                        // get the current version number of the .NET framework
                        var fullVersionString = System.Environment.Version;
                        string assemblyDir = frameworkObject.ToString() + "v" + fullVersionString.Major.ToString() + "." + fullVersionString.Minor.ToString() + "." + fullVersionString.Build.ToString() + @"\EventLogMessages.dll";

                        // see if the directory will be a valid location to use
                        if (System.IO.File.Exists(assemblyDir))
                        {
                            // open the source location for us to edit
                            appSource = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(systemEntry + "\\BranonorEmailPoll", true);
                            // set our message file to our .dll file
                            appSource.SetValue("EventMessageFile", assemblyDir, RegistryValueKind.String);
                        }
                    }
                }
                frameworkDir?.Close();
            }
            // always close out our open subkey
            appSource.Close();
        }
        #endregion

        #region Exception Processing
        /// <summary>Decodes a provided exception's inner-exceptions and returns a string.</summary>
        /// <param name="ex">Exception to return the message of</param>
        /// <returns>Message expanded to the inner messages.</returns>
        public static string DecodeException(Exception ex)
        {
            string exceptionMessage = "";
            if (ex != null)
            {
                string stackTrace = ex.StackTrace;
                string fusionLog = "";
                List<string> Messages = new List<string>();

                for (Exception subException = ex; subException != null; subException = subException.InnerException)
                {
                    if (string.IsNullOrWhiteSpace(fusionLog))
                    {
                        try
                        {
                            // So we can avoid a compilation error
                            if (subException.GetType().GetProperty("FusionLog") != null) fusionLog = ((dynamic)subException).FusionLog;
                        }
                        catch { } // Just in case it is not supported (it puts nothing into the string then)
                    }
                    //Normalize the message to a single string by deleting the newlines
                    string curMessage = subException.Message.Replace(EvtLogger.nl, "  ");
                    Messages.Add(String.Format("{0} [{1}] {{0x{2}}}", curMessage, subException.GetType(), subException.HResult.ToString("X")));
                }

                exceptionMessage = "Messages:" + EvtLogger.nl;
                exceptionMessage += "  " + String.Join(EvtLogger.nl + "  ", Messages).Trim() + EvtLogger.nl2;
                if (!string.IsNullOrWhiteSpace(fusionLog)) exceptionMessage += "Fusion Log:" + EvtLogger.nl + fusionLog + EvtLogger.nl2;
                exceptionMessage += "Stack Trace:" + EvtLogger.nl + stackTrace + EvtLogger.nl;
                exceptionMessage = exceptionMessage.Trim();
            }

            return exceptionMessage;
        }
        #endregion
    }
}
