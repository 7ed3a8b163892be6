using System.Diagnostics;

namespace Branonor.KronoDesk.Service.Common
{   
	#region EventLogType 

	/// <summary>
	/// Possible event types that can be logged
	/// </summary>
	/// 
    public enum EventLogType
    {
		Information = (int)EventLogEntryType.Information,
        Warning = (int)EventLogEntryType.Warning,
        Error = (int)EventLogEntryType.Error,
        /// <summary>
        /// None, Func_Enter and Func_Exit use zero and negatives, values no EventLogEntryType
        /// takes, so they never collide.
        /// </summary>
        None = 0,
		Func_Enter = -1,
		Func_Exit = -2
    }
	#endregion EventLogType
}
