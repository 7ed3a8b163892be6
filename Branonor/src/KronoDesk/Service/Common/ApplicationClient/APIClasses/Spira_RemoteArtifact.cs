using System;
using System.Collections.Generic;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// Holds the fields shared by every artifact exchanged with the test management service. These
	/// are public fields, so the XML serializer writes each one under its own name. Renaming a
	/// field changes the wire format.
	/// </summary>
	public class Spira_RemoteArtifact
	{
		/// <summary>
		/// Holds the ID of the Project that the artifact is a member of
		/// </summary>
		public int ProjectId;

		/// <summary>
		/// Holds the Guid of the Project that the artifact is a member of
		/// </summary>
		public string ProjectGuid;

		/// <summary>
		/// Holds the type of artifact
		/// </summary>
		public int ArtifactTypeId;

		/// <summary>
		/// Used for concurrency management
		/// </summary>
		public DateTime ConcurrencyDate;

		/// <summary>
		/// Holds the custom properties
		/// </summary>
		public List<Spira_RemoteArtifactCustomProperty> CustomProperties;

		/// <summary>
		/// Whether the artifact has attachments
		/// </summary>
		public bool IsAttachments;

		/// <summary>
		/// Contains a semi-colon separated list of associated tags
		/// </summary>
		public string Tags;

		/// <summary>
		/// Unique identifier sent with every artifact, do not change
		/// </summary>
		public string Guid;
	}
}
