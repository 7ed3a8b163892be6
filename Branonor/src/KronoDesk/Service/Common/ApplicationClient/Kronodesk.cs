using HtmlAgilityPack;
using Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses;
using Branonor.KronoDesk.Service.Common.APIClasses;
using Branonor.KronoDesk.Service.Common.Localization;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using Branonor.KronoDesk.Service.Common.ApplicationClient.Exceptions;
using System.Web;
using System.Globalization;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient
{
    /// <summary>
    /// Provides an interaction to KronoDesk's REST service.
    /// </summary>
    public class Kronodesk : BaseRestService
    {
        /// <summary>
        /// Instantiate an interaction service for Kronodesk using a Web Application Detail.
        /// </summary>
        /// <param name="appServer">Details on the KronoDesk instance.</param>
        public Kronodesk(WebApplicationDetails appServer)
            : base(appServer)
        {

        }
        /// <summary>
        /// Gets a lsit of all accessible products from the linked KronoDesk instance.
        /// </summary>
        /// <returns><see cref="List{T}"/> of <see cref="Krono_RemoteProduct"/> containing all KronoDesk products.</returns>
        public List<Krono_RemoteProduct> Products_Retrieve()
        {
            // The empty list is replaced by the Execute result, so callers can still get null when
            // a failed response carries no readable error page.
            List<Krono_RemoteProduct> retVal = new List<Krono_RemoteProduct>();
            try
            {
                RestRequest request = GenerateRequest("/products", Method.Get);
                retVal = Execute<List<Krono_RemoteProduct>>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to pull products.");
                throw;
            }
            return retVal;
        }
        /// <summary>
        /// Retrieves a given KronoDesk user by their email address.
        /// </summary>
        /// <param name="emailAddress">The email address to search for.</param>
        /// <returns><see cref="Krono_RemoteUser"/> containing the user associated with the given email.</returns>
        public Krono_RemoteUser Users_RetrieveByEmail(string emailAddress)
        {
            Krono_RemoteUser retVal = null;
            try
            {
                // Path-encodes the address so that characters such as spaces are escaped before it
                // is placed in the URL path.
                string encodedEmail = HttpUtility.UrlPathEncode(emailAddress);

                RestRequest request = GenerateRequest("/users/email-address/" + encodedEmail, Method.Get);
                retVal = Execute<Krono_RemoteUser>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to pull user by email.");
                throw;
            }
            return retVal;
        }
        /// <summary>
        /// Creates a new KronoDesk User.
        /// </summary>
        /// <param name="newUser">The user to create.</param>
        /// <returns><see cref="Krono_RemoteUser"/> containing the newly created user.</returns>
        public Krono_RemoteUser User_Create(Krono_RemoteUserCreateInfo newUser)
        {
            Krono_RemoteUser retVal = null;
            try
            {
                // The new-user info is sent as the JSON body through the payload overload of
                // GenerateRequest.
                RestRequest request = GenerateRequest("/users", Method.Post, newUser);
                //Create
                try
                {
                    // Any failure while creating is swallowed on purpose. A null or failed create
                    // then falls back to looking up the user by e-mail, so a user that already
                    // exists is returned instead of raising an error.
                    retVal = Execute<Krono_RemoteUserCreateInfo>(request);
                }
                catch { }
                if (retVal == null)
                {
                    // An exception from this lookup is the one that gets logged and rethrown. If
                    // the lookup also finds nothing, null is returned.
                    retVal = Users_RetrieveByEmail(newUser.EmailAddress);
                }
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to create a new user.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Gets a KronoDesk ticket by it's ID.
        /// </summary>
        /// <param name="ticketId">The ID of the ticket to pull.</param>
        /// <returns><see cref="Krono_RemoteTicket"/> containing the ticket with the given ID.</returns>
        public Krono_RemoteTicket Ticket_GetById(long ticketId)
        {
            Krono_RemoteTicket retVal = null;
            try
            {
                RestRequest request = GenerateRequest($"/tickets/{ticketId}", Method.Get);
                retVal = Execute<Krono_RemoteTicket>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to pull a ticket by ID.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Adds a new note to a ticket.
        /// </summary>
        /// <param name="newTicketNote">The note to add.</param>
        /// <returns><see cref="Krono_RemoteTicketNote"/> containing the ticket note that was created.</returns>
        public Krono_RemoteTicketNote Ticket_AddNote(Krono_RemoteTicketNote newTicketNote)
        {
            Krono_RemoteTicketNote retVal = null;
            // Zero or negative ticket IDs are rejected before any request is built. The parameter
            // name reported is the property name, not the argument name.
            if (newTicketNote.TicketId <= 0)
            {
                throw new ArgumentException("Cannot add a ticket note to a non-existant ticket.", nameof(Krono_RemoteTicketNote.TicketId));
            }
            try
            {
                RestRequest request = GenerateRequest($"/tickets/{newTicketNote.TicketId}/notes", Method.Post, newTicketNote);
                // Uses RestSharp's Post directly instead of this class's Execute, so server error
                // pages are not mapped to the custom exceptions here.
                retVal = mClient.Post<Krono_RemoteTicketNote>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to add a note to a ticket.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Updates a note on a KronoDesk ticket.
        /// </summary>
        /// <param name="updTicketNote">The note to update.</param>
        /// <returns>Returns a <see cref="Krono_RemoteTicketNote"/> containing the saved note.</returns>
        public Krono_RemoteTicketNote Ticket_UpdateNote(Krono_RemoteTicketNote updTicketNote)
        {
            Krono_RemoteTicketNote retVal = null;
            // An update needs both a positive ticket ID and a positive note ID. The ticket ID is
            // checked first.
            if (updTicketNote.TicketId <= 0)
            {
                throw new ArgumentException("Cannot update a note on a non-existant ticket.", nameof(Krono_RemoteTicketNote.TicketId));
            }
            if (updTicketNote.NoteId <= 0)
            {
                throw new ArgumentException("Cannot update a non-existant note.", nameof(Krono_RemoteTicketNote.NoteId));
            }
            try
            {
                // The note ID is not in the path. It travels only in the serialized body.
                RestRequest request = GenerateRequest($"/tickets/{updTicketNote.TicketId}/notes", Method.Put, updTicketNote);
                // Calls RestSharp's Put directly and so skips the HTML error mapping in Execute.
                retVal = mClient.Put<Krono_RemoteTicketNote>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to pull a ticket by ID.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Creates a new KronoDesk ticket.
        /// </summary>
        /// <param name="newTicket">The ticket information to create with.</param>
        /// <returns>Returns a <see cref="Krono_RemoteTicket"/> containing the created ticket.</returns>
        public Krono_RemoteTicket Ticket_Create(Krono_RemoteTicket newTicket)
        {
            Krono_RemoteTicket retVal = null;
            // A new ticket must not carry an ID. Any non-null value, including 0, is rejected.
            if (newTicket.TicketId != null)
            {
                throw new ArgumentException("TicketID must be blank.", nameof(Krono_RemoteTicket.TicketId));
            }
            try
            {
                RestRequest request = GenerateRequest($"/tickets", Method.Post, newTicket);
                retVal = Execute<Krono_RemoteTicket>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to create a new ticket.");
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Retrieve a KronoDesk ticket by the ticket ID.
        /// </summary>
        /// <param name="ticketId">The ID of the ticket to pull.</param>
        /// <returns>Returns a <see cref="Krono_RemoteTicket"/> with the matching ticket ID.</returns>
        public Krono_RemoteTicket Ticket_Retrieve(long ticketId)
        {
            Krono_RemoteTicket retVal = null;
            try
            {
                // Same endpoint as Ticket_GetById, but without the leading slash.
                RestRequest request = GenerateRequest($"tickets/{ticketId}", Method.Get);
                retVal = Execute<Krono_RemoteTicket>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to retrieve a ticket by ID.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Updates a given <see cref="Krono_RemoteTicket"/>
        /// </summary>
        /// <param name="updTicket">TIcket to update</param>
        /// <returns>Returns the updated <see cref="Krono_RemoteTicket"/></returns>
        public Krono_RemoteTicket Ticket_Update(Krono_RemoteTicket updTicket)
        {
            Krono_RemoteTicket retVal = null;
            // Both null and 0 are rejected, so Value below is always set.
            if (updTicket.TicketId == null || updTicket.TicketId == 0)
            {
                throw new ArgumentException("TicketID must have a value.", nameof(Krono_RemoteTicket.TicketId));
            }
            try
            {
                RestRequest request = GenerateRequest($"/tickets/{updTicket.TicketId.Value}", Method.Put, updTicket);
                retVal = Execute<Krono_RemoteTicket>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to update a ticket.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Adds an attachment to a ticket.
        /// </summary>
        /// <param name="newAttachment">The attachment to upload.</param>
        /// <returns>Returns the uploaded <see cref="Krono_RemoteDocument"/>.</returns>
        public Krono_RemoteDocument Document_AddToTicket(Krono_RemoteDocument newAttachment)
        {
            Krono_RemoteDocument retVal = null;
            // ArtifactId is the ticket the attachment belongs to and must be positive.
            if (newAttachment.ArtifactId <= 0)
            {
                throw new ArgumentException("Cannot add an attachment to a non-existant ticket.", nameof(Krono_RemoteDocument.ArtifactId));
            }
            try
            {
                RestRequest request = GenerateRequest($"/documents", Method.Post, newAttachment);
                retVal = Execute<Krono_RemoteDocument>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to upload an attachment.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Gets a list of documents for a ticket by ID.
        /// </summary>
        /// <param name="artifactId">The ticket ID to retrieve a documnet list for.</param>
        /// <returns><see cref="List{T}"/> of <see cref="Krono_RemoteDocument"/> containing all of a ticket's documents.</returns>
        public List<Krono_RemoteDocument> Document_GetForTicket(long artifactId)
        {
            List<Krono_RemoteDocument> retVal = new List<Krono_RemoteDocument>();
            try
            {
                RestRequest request = GenerateRequest($"artifacts/{(int)Krono_ArtifactTypeEnum.Ticket}/{artifactId}/documents", Method.Get);
                retVal = Execute<List<Krono_RemoteDocument>>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to pull an attachments for a ticket.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Gets a file's extension from a mime type.
        /// </summary>
        /// <param name="mimeType">Mime type of the extension to retrieve.</param>
        /// <returns>A string containing the file extension.</returns>
        public string System_GetFileExtension(string mimeType)
        {
            string retVal = "";
            try
            {
                // The MIME type is inserted without encoding, so its slash becomes an extra path
                // segment. For example, "image/png" gives "system/file-extension/image/png".
                RestRequest request = GenerateRequest($"system/file-extension/{mimeType}", Method.Get);
                retVal = Execute<string>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to retrieve a file extension.");
                throw;
            }
            return retVal;
        }
        /// <summary>
        /// Gets email seperators used by KronoDesk.
        /// </summary>
        /// <returns>Flat array contaiing the email seperators.</returns>
        public string System_Seperators()
        {
            string retVal = "";
            try
            {
                RestRequest request = GenerateRequest($"/system/email-separator", Method.Get);
                // A null result, for example after a failure with no readable error page, makes the
                // Length access throw a NullReferenceException. That exception is then logged and
                // rethrown below.
                string[] temp = Execute<string[]>(request);
                List<string> bcTemp = new List<string>(temp.Length);
                bcTemp.AddRange(temp);
                foreach (string i in bcTemp)
                {
                    // Each separator is HTML-decoded and all of them are concatenated into one
                    // string with no delimiter. For example, "&amp;" and "|" become "&|".
                    retVal += System.Net.WebUtility.HtmlDecode(i);
                }
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Error while trying to retrieve email seperators.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Gets email addresses blocked by the KronoDesk server's configuration.
        /// </summary>
        /// <returns>List of strings containing blocked email addresses.</returns>
        public List<string> System_BlockedEmails()
        {
            List<string> retVal = new List<string>();
            try
            {
                RestRequest request = GenerateRequest($"/system/blocked-emails", Method.Get);
                // As with the separators, a null array ends in an exception that is logged and
                // rethrown.
                string[] temp = Execute<string[]>(request);
                List<string> bcTemp = new List<string>(temp.Length);
                bcTemp.AddRange(temp);
                retVal = bcTemp;
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Retrieving list of blocked emails.");
                throw;
            }
            return retVal;
        }
        /// <summary>
        /// Same rules as the Spira client. Anything other than a successful 200 is inspected. An
        /// access-denied page throws a credential exception and a 404 throws an unreachable-address
        /// exception. Other readable error text is logged and thrown. A transport
        /// exception is logged and rethrown.
        /// </summary>
        protected override T Execute<T>(RestRequest request)
        {
            RestResponse<T> response = mClient.Execute<T>(request);
            if (!response.IsSuccessful || response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                string errorText = "";
                if (!string.IsNullOrWhiteSpace(response.Content))
                {
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(response.Content);
                    var resultsText = doc.DocumentNode.SelectNodes("//body/div/p");
                    if (resultsText != null)
                    {
                        // Keeps the paragraphs between the first and the last. With three matched
                        // paragraphs only the middle one is used, and with two or fewer the text
                        // stays empty.
                        for (int i = 1; i < resultsText.Count - 1; i++)
                        {
                            errorText += resultsText[i].InnerText;
                        }
                    }
                    // Strips the localized request-error boilerplate before the text is checked or
                    // logged.
                    errorText = errorText.Replace(Resources.Service_StripTextRequestError, "");
                }

                // This check comes before the 404 branch, so access-denied text takes precedence
                // over the status code.
                if (!string.IsNullOrWhiteSpace(errorText) && errorText.ToLowerInvariant().Contains("access is denied."))
                {
                    throw new InvalidCredentialException(response.StatusCode);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new AddressLocationUnreachableException(response.StatusCode)
                    {
                        Url = response.ResponseUri?.ToString()
                    };
                }
                else if (!string.IsNullOrWhiteSpace(errorText))
                {
                    EvtLogger.Error(null, $"Error received from KronoDesk Application:{Environment.NewLine}{errorText}");
                    throw new Exception(errorText);
                }
                else if (response.ErrorException != null)
                {
                    EvtLogger.Error(response.ErrorException, "Error communicating with KronoDesk.");
                    throw response.ErrorException;
                }
            }
            return response.Data;
        }
        /// <summary>
        /// Builds the base request and, when a payload is given, attaches it as JSON text. A null
        /// payload produces a request without a body.
        /// </summary>
        private RestRequest GenerateRequest(string url, Method method, object payload)
        {
            RestRequest retVal = GenerateRequest(url, method);
            if (payload != null)
            {
                retVal.RequestFormat = DataFormat.Json;
                retVal.AddHeader("Content-Type", "application/json");
                retVal.AddJsonBody(JsonConvert.SerializeObject(payload, new JsonSerializerSettings()
                {
                    DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
                    Culture = CultureInfo.InvariantCulture,
                    StringEscapeHandling = StringEscapeHandling.EscapeNonAscii
                }));
            }
            return retVal;
        }
    }
}
