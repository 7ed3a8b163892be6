using System;
using System.Linq;
using System.Xml.Serialization;

using Rebex.Mail;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// A wrapper class around a file attachment (document) that allows it
	/// to be serialized in an XML or JSON web request, as opposed
	/// to merely defaulting to an array of bytes
    /// </summary>
    [XmlRoot(ElementName = "RemoteDocument")]
    public class Krono_RemoteDocument
	{
		/// <summary>
		/// Binary data that makes up the attachment
		/// </summary>
		public int[] BinaryData
		{
			// Each element holds one byte, so values run from 0 to 255. An int array is serialized
			// element by element, not packed as a byte array.
			get;
			set;
		}

		/// <summary>
		/// ID of the attachment. Null if new.
		/// </summary>
		public Nullable<long> AttachmentId
		{
			get;
			set;
		}

		/// <summary>
		/// Type of the attachment. 1 for files, 2 for URLs
		/// </summary>
		public int AttachmentTypeId
		{
			get;
			set;
		}
	
		/// <summary>
		/// Type of the artifact that the doc is attached to
		/// </summary>
		public Nullable<int> ArtifactTypeId
		{
			get;
			set;
		}

		/// <summary>
		/// ID of the artifact that the document is attached to.
		/// </summary>
		public Nullable<long> ArtifactId
		{
			get;
			set;
		}
		/// <summary>
		/// ID of the author
		/// </summary>
		public Nullable<long> AuthorId
		{
			get;
			set;
		}

		/// <summary>
		/// The filename of the document or URL
		/// </summary>
		public string FilenameOrUrl
		{
			get;
			set;
		}
		/// <summary>
		/// Description of the document
		/// </summary>
		public string Description
		{
			get;
			set;
		}
		/// <summary>
		/// The date that the document was uploaded
		/// </summary>
		public DateTime UploadDate
		{
			get;
			set;
		}

		/// <summary>
		/// The size of the document in bytes
		/// </summary>
		public long Size
		{
			get;
			set;
		}

		/// <summary>
		/// A SHA-1 hash of the document's data
		/// </summary>
		public byte[] Hash
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the author
		/// </summary>
		public string AuthorName
		{
			get;
			set;
		}

		/// <summary>
		/// The URL of the document
		/// </summary>
		public string DocumentURL
		{
			get;
			set;
		}

		/// <summary>
		/// Turns an EmailMessage into a remote document
		/// </summary>
		/// <param name="emailMessage">The message to turn into an attachment</param>
		/// <param name="ticketId">The ticket ID to attach it to</param>
		/// <param name="authorId">The user ID that is the author of the attachment</param>
		/// <returns></returns>
		public static Krono_RemoteDocument GenerateFromMessage(MailMessage emailMessage, long ticketId, Nullable<long> authorId)
		{
			// The whole message becomes one ticket file attachment, with its subject as the
			// description. The name comes from the received time in local time, as
			// Message_yyyy-MM-ddTHHmmss.eml. Two messages received in the same second get the same
			// file name. UploadDate is in UTC, so it is not in the same zone as the name.
			EvtLogger.Enter();

			//Now save it to a raw byte stream
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				// MIME format keeps the headers and every part, so the attachment opens as a
				// complete .eml message.
				emailMessage.Save(stream, MailFormat.Mime);
				byte[] binAttach = stream.ToArray();

				//Now create the remote document object
				Krono_RemoteDocument remoteDoc = new Krono_RemoteDocument()
				{
					ArtifactId = ticketId,
					//Must match the service documentation!
					ArtifactTypeId = (int)Krono_ArtifactTypeEnum.Ticket,
					AttachmentTypeId = (int)Krono_DocumentTypeEnum.File,
					AuthorId = authorId,
					FilenameOrUrl = String.Format("Message_{0:yyyy-MM-ddTHHmmss}.eml", emailMessage.ReceivedDate.LocalTime),
					UploadDate = DateTime.UtcNow,
					Description = emailMessage.Subject
				};
				// Widens each byte without changing its value: bytes 0x4D and 0xFF become 77 and
				// 255.
				remoteDoc.BinaryData = binAttach.Select(b => (int)b).ToArray();

				EvtLogger.Exit();
				return remoteDoc;
			}
		}
	}
}
