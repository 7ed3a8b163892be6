using System;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
    /// <summary>
    /// A link from one artifact to another. The caller supplies ArtifactId and ArtifactTypeId.
    /// Name, Status, Guid and the concurrency fields are filled in by the service and may stay null
    /// for artifact types that lack them.
    /// </summary>
    public class Spira_RemoteLinkedArtifact
    {
		/// <summary>
		/// The artifact ID of the item that is linked to the artifact
		/// </summary>
		public int ArtifactId { get; set; }

		/// <summary>
		/// The type of artifact that is being linked
		/// </summary>
		public int ArtifactTypeId { get; set; }

		/// <summary>
		/// Stores the name of the linked artifact (filled in by the service)
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Stores the status of the linked artifact
		/// This is not relevant for all artifact types and is filled in by the service
		/// </summary>
		public string Status { get; set; }

		/// <summary>
		/// Stores the guid of the linked artifact
		/// This is not relevant for all artifact types and is filled in by the service
		/// </summary>
		public string Guid { get; set; }

		/// <summary>
		/// The concurrency date of the linked artifact
		/// This is not relevant for all artifact types and is filled in by the service
		/// </summary>
		public string ConcurrencyGuid { get; set; }

		/// <summary>
		/// The concurrency date of the linked artifact
		/// This is not relevant for all artifact types and is filled in by the service
		/// </summary>
		public Nullable<DateTime> LastUpdateDate { get; set; }
	}
}
