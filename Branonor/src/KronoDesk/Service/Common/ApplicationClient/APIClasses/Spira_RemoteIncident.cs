using System;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// An incident in a project of the test management service.
	/// </summary>
	public class Spira_RemoteIncident : Spira_RemoteArtifact
	{
		/// <summary>
		/// The ID of the incident. Null if new.
		/// </summary>
		public Nullable<int> IncidentId;
	}
}
