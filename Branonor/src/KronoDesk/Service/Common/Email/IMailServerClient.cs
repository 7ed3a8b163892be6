using System;
using System.Collections.Generic;
using Rebex.Mail;

namespace Branonor.KronoDesk.Service.Common.Email
{
	/// <summary>
	/// Defines interface methods that the different Message Service client 
	/// implementations need to have.
	/// </summary>
	/// <remarks>
	/// Since we don't know ahead of time whether we'll be dealing with POP3 or 
	/// IMAP, we have to use an interface to guarantee that certain
	/// methods are defined.
	/// </remarks>
	public interface IMailServerClient : IDisposable
	{
		/// <summary>
		/// Gets new messages in various ways, and returns a dictionary
		/// of messages.
		/// </summary>
		/// <returns>Dictionary containing the messages (usually just one)</returns>
		/// <remarks>
		/// If there are multiple messages returned, then we use the key component
		/// of the dictionary to store and refer to them later on
		/// </remarks>
		Dictionary<string, MailMessage> GetNewMessages(List<string> messageIds);
		/// <summary>
		/// Deletes a message from the server (so we don't reprocess it)
		/// </summary>
		/// <param name="messageId">The ID of the message (hashish)</param>
		/// <returns>Success/Failure</returns>
		bool DeleteMessage(string messageId);
		/// <summary>
		/// Disconnects from the legacy server (not needed for pure REST objects)
		/// </summary>
		void Disconnect();
		/// <summary>
		/// Gets a list of mail folders in IMAP mode
		/// </summary>
		/// <returns>List of folders</returns>
		List<EmailUtils.MailFolder> GetFolders();
	}
}
