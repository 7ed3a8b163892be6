using System;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// One comment attached to an artifact, identified by ArtifactId. UserId may be null, and then
	/// UserGuid is the only link to the author. CreationDate may also be null. IsPermanent marks a
	/// comment that cannot be deleted, whatever IsDeleted is set to.
	/// </summary>
	public class Spira_RemoteComment
	{
		//This structure is used for communication between the service and client

		/// <summary>
		/// Stores the unique comment ID 
		/// </summary>
		public int CommentId;
		
		/// <summary>
		/// Stores the artifact ID that the comment is attached to
		/// </summary>
		public int ArtifactId;

		/// <summary>
		/// Stores the unique Guid for the comment
		/// </summary>
		public string Guid;

		/// <summary>
		/// The ID of the user that left the comment (can be null)
		/// </summary>
		public Nullable<int> UserId;

		/// <summary>
		/// The Guid of the user that left the comment if no user id (can be null)
		/// </summary>
		public string UserGuid;

		/// <summary>
		/// The full name of the user that left the comment
		/// </summary>
		public string UserName;

		/// <summary>
		/// Stores the actual comment text
		/// </summary>
		public string Text;

		/// <summary>
		/// The date the comment was left
		/// </summary>
		public Nullable<DateTime> CreationDate;

		/// <summary>
		/// Is the comment deleted
		/// </summary>
		public bool IsDeleted;

		/// <summary>
		/// Is the comment permanent (cant be deleted)
		/// </summary>
		public bool IsPermanent;
	}
}
