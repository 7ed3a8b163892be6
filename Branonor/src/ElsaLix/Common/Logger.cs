using System;
using System.Diagnostics;
using System.Text;
using Branonor.ElsaLix.Common.Properties;

namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// Writes the application's events to the Application event log under the ElsaLix source.
    /// Errors are written at once. Entering, exiting and trace events are kept only when trace
    /// logging is enabled in the settings, and are written together as one entry by Flush.
    /// </summary>
    public static class Logger
    {
        private const string EVENT_LOG_SOURCE = "ElsaLix";
        private const string EVENT_LOG_NAME = "Application";

        private static readonly object syncRoot = new object();
        private static readonly StringBuilder traceBuffer = new StringBuilder();

        /// <summary>
        /// Logs the entry into a method
        /// </summary>
        /// <param name="methodName">The name of the method</param>
        public static void LogEnteringEvent(string methodName)
        {
            AddTrace(methodName, "Entering");
        }

        /// <summary>
        /// Logs the exit from a method
        /// </summary>
        /// <param name="methodName">The name of the method</param>
        public static void LogExitingEvent(string methodName)
        {
            AddTrace(methodName, "Exiting");
        }

        /// <summary>
        /// Logs a trace message
        /// </summary>
        /// <param name="methodName">The name of the method</param>
        /// <param name="message">The message to log</param>
        public static void LogTraceEvent(string methodName, string message)
        {
            AddTrace(methodName, message);
        }

        /// <summary>
        /// Logs an exception as an error event
        /// </summary>
        /// <param name="methodName">The name of the method</param>
        /// <param name="exception">The exception to log</param>
        public static void LogErrorEvent(string methodName, Exception exception)
        {
            WriteEntry(methodName + ": " + exception.Message + Environment.NewLine + exception, EventLogEntryType.Error);
        }

        /// <summary>
        /// Writes the trace events kept so far as one information event
        /// </summary>
        public static void Flush()
        {
            string message;
            lock (syncRoot)
            {
                message = traceBuffer.ToString();
                traceBuffer.Length = 0;
            }
            if (message.Length > 0)
            {
                WriteEntry(message, EventLogEntryType.Information);
            }
        }

        private static void AddTrace(string methodName, string message)
        {
            if (Settings.Default.TraceLogging_Enable)
            {
                lock (syncRoot)
                {
                    traceBuffer.AppendLine(DateTime.Now.ToString("s") + " " + methodName + ": " + message);
                }
            }
        }

        private static void WriteEntry(string message, EventLogEntryType entryType)
        {
            // Logging must never replace the caller's own error with one of its own.
            try
            {
                if (!EventLog.SourceExists(EVENT_LOG_SOURCE))
                {
                    EventLog.CreateEventSource(EVENT_LOG_SOURCE, EVENT_LOG_NAME);
                }
                EventLog.WriteEntry(EVENT_LOG_SOURCE, message, entryType);
            }
            catch (Exception)
            {
            }
        }
    }
}
