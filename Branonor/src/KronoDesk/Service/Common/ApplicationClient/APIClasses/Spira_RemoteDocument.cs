using System.Collections.Generic;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// A document in a project of the test management service (ProjectId), attached to the
	/// artifacts listed.
	/// </summary>
	public class Spira_RemoteDocument : Spira_RemoteArtifact
	{
		/// <summary>
		/// The artifacts the document is attached to
		/// </summary>
		public List<Spira_RemoteLinkedArtifact> AttachedArtifacts;
	}
}
