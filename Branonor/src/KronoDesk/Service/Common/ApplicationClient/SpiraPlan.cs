using HtmlAgilityPack;
using Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses;
using Branonor.KronoDesk.Service.Common.Localization;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using Branonor.KronoDesk.Service.Common.ApplicationClient.Exceptions;
using Branonor.KronoDesk.Service.Common.APIClasses;
using System.Linq;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient
{
    /// <summary>
    /// Provides an interaction to Spira's REST service.
    /// </summary>
    public class SpiraPlan : BaseRestService
    {
        /// <summary>
        /// Instantiate an interaction service for Spira using a Web Application Detail.
        /// </summary>
        /// <param name="appServer">Details on the Spira instance.</param>
        public SpiraPlan(WebApplicationDetails appServer)
            : base(appServer)
        {

        }

        /// <summary>
        /// Retrieves all users from the linked Spira installation.
        /// </summary>
        /// <returns>Returns a <see cref="List{T}"/> of <see cref="Spira_RemoteUser"/> containing all connected Spira users.</returns>
        public List<Spira_RemoteUser> Users_RetieveAll()
        {
            List<Spira_RemoteUser> retVal;
            try
            {
                // The leading slash here differs from the other Spira paths. How it combines with
                // the base URL depends on GenerateRequest.
                RestRequest request = GenerateRequest("/users/all", Method.Get);
                request.AddQueryParameter<bool>("include_inactive", false);
                // Requesting int.MaxValue rows from row 1 fetches every active user in a single
                // page instead of paging.
                request.AddQueryParameter<int>("number_rows", int.MaxValue);
                request.AddQueryParameter<int>("start_row", 1);

                retVal = Execute<List<Spira_RemoteUser>>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Pulling all users from Spira.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Retrieves all Projects from a connected Spira installation.
        /// </summary>
        /// <returns>Returns <see cref="List{T}"/> of <see cref="Spira_RemoteProject"/>.</returns>
        public List<Spira_RemoteProject> Project_Retrieve()
        {
            List<Spira_RemoteProject> retVal;
            try
            {
                RestRequest request = GenerateRequest("/projects", Method.Get);
                retVal = Execute<List<Spira_RemoteProject>>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, "Pulling projects from Spira.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Retrieves the ID of the project a given artifact belongs to.
        /// </summary>
        /// <param name="artType">The artifact Type we are searching for.</param>
        /// <param name="artId">The artfiact ID we are searching for.</param>
        /// <returns>The ID of the project holding the artifact.</returns>
        public int System_GetProjectIdForArtifact(Spira_ArtifactTypeEnum artType, long artId)
        {
            int retVal;
            try
            {
                // The enum is sent as its numeric value in the path. For example, a type whose
                // value is 3 and artifact ID 42 produce "system/artifact-types/3/42/project-id".
                RestRequest request = GenerateRequest(string.Format("system/artifact-types/{0}/{1}/project-id", (int)artType, artId), Method.Get);
                retVal = Execute<int>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, string.Format("Getting ProjectID for artifact {0} #{1}", artType, artId));
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Checks if a given artifact exists in a project.
        /// </summary>
        /// <param name="artType">The type of artifact to check.</param>
        /// <param name="projId">The project Id to check.</param>
        /// <param name="artId">The artifact Id to check.</param>
        /// <returns>True if the artifact was returned by Spira.</returns>
        public bool Artifact_DoesExist(Spira_ArtifactTypeEnum artType, int projId, int artId)
        {
            bool retVal;
            string artifactType;
            // Maps the artifact type to its REST collection segment. Types not listed get null.
            switch (artType)
            {
                case Spira_ArtifactTypeEnum.Requirement:
                    artifactType = "requirements";
                    break;
                case Spira_ArtifactTypeEnum.Test_Case:
                    artifactType = "test-cases";
                    break;
                case Spira_ArtifactTypeEnum.Incident:
                    artifactType = "incidents";
                    break;
                case Spira_ArtifactTypeEnum.Release:
                    artifactType = "releases";
                    break;
                case Spira_ArtifactTypeEnum.Task:
                    artifactType = "tasks";
                    break;
                case Spira_ArtifactTypeEnum.Test_Set:
                    artifactType = "test-sets";
                    break;
                default:
                    artifactType = null;
                    break;
            }
            try
            {
                RestRequest request = GenerateRequest($"projects/{projId}/{artifactType}/{artId}", Method.Get);
                // Existence means that deserialization produced a non-null object. A 404 raises
                // AddressLocationUnreachableException from Execute rather than returning false.
                retVal = Execute<Spira_RemoteArtifact>(request) != null;
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, $"Checking if {artType} #{artId} for project #{projId} exists.");
                throw;
            }
            return retVal;
        }
        /// <summary>
        /// Creates a new comment for a given artifact type.
        /// </summary>
        /// <param name="comment">The comment to create</param>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="artifactType">The artifact type to create the comment for.</param>
        /// <returns>Returns the newly created comment.</returns>
        /// <remarks>contextual artifact fields are ignored in favor of the paramaters used.</remarks>
        public Spira_RemoteComment Artifact_CreateComment(Spira_RemoteComment comment, int projectId, Spira_ArtifactTypeEnum artifactType)
        {
            Spira_RemoteComment retVal = null;
            string artifactName;
            // Same type-to-segment mapping as in Artifact_DoesExist. Any type not listed gets null
            // and skips the request below.
            switch (artifactType)
            {
                case Spira_ArtifactTypeEnum.Requirement:
                    artifactName = "requirements";
                    break;
                case Spira_ArtifactTypeEnum.Test_Case:
                    artifactName = "test-cases";
                    break;
                case Spira_ArtifactTypeEnum.Incident:
                    artifactName = "incidents";
                    break;
                case Spira_ArtifactTypeEnum.Release:
                    artifactName = "releases";
                    break;
                case Spira_ArtifactTypeEnum.Task:
                    artifactName = "tasks";
                    break;
                case Spira_ArtifactTypeEnum.Test_Set:
                    artifactName = "test-sets";
                    break;
                default:
                    artifactName = null;
                    break;
            }
            // An unmapped artifact type sends nothing and returns null, without logging.
            if (!string.IsNullOrWhiteSpace(artifactName))
            {
                try
                {
                    object payload = comment;
                    // The incident comment endpoint takes and returns a list of comments, so the
                    // single comment is wrapped in a one-element list here and unwrapped after the
                    // call.
                    if (artifactType == Spira_ArtifactTypeEnum.Incident)
                    {
                        payload = new List<Spira_RemoteComment> { comment };
                    }
                    // The URL takes the project and artifact type from the parameters and the
                    // artifact ID from the comment. Any project or type fields on the comment are
                    // not used for routing.
                    RestRequest request = GenerateRequest($"projects/{projectId}/{artifactName}/{comment.ArtifactId}/comments", Method.Post);
                    request.RequestFormat = DataFormat.Json;
                    request.AddBody(payload);
                    if (artifactType == Spira_ArtifactTypeEnum.Incident)
                    {
                        List<Spira_RemoteComment> responseContainer = Execute<List<Spira_RemoteComment>>(request);
                        // Exactly one comment is expected back. An empty list or more than one
                        // item is treated as a failure. A null list would throw before this check,
                        // and both cases are logged and rethrown below.
                        if (responseContainer.Count == 1)
                        {
                            retVal = responseContainer[0];
                        }
                        else
                        {
                            throw new Exception("Successful call, but got no data back.");
                        }
                    }
                    else
                    {
                        retVal = Execute<Spira_RemoteComment>(request);
                    }
                }
                catch (Exception ex)
                {
                    EvtLogger.Error(ex, $"Trying to create comment for artifact {artifactType} #{comment.ArtifactId}.");
                    throw;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Creates an Incident in Spira.
        /// </summary>
        /// <param name="incident">The incident to create.</param>
        /// <returns><see cref="Spira_RemoteIncident"/> containing the newly created incident.</returns>
        public Spira_RemoteIncident Incident_Create(Spira_RemoteIncident incident)
        {
            Spira_RemoteIncident retVal = null;
            try
            {
                RestRequest request = GenerateRequest($"projects/{incident.ProjectId}/incidents", Method.Post);
                request.RequestFormat = DataFormat.Json;
                // The incident is serialized to a JSON string with Newtonsoft first and then
                // passed to AddBody, so RestSharp receives text rather than the object itself.
                request.AddBody(JsonConvert.SerializeObject(incident));
                retVal = Execute<Spira_RemoteIncident>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, $"Creating a new incident in Project #{incident.ProjectId}.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Updates an assigned Incident in Spira
        /// </summary>
        /// <param name="incident">The Incident to update.</param>
        /// <returns><see cref="Spira_RemoteIncident"/> containing the saved incident.</returns>
        public Spira_RemoteIncident Incident_Update(Spira_RemoteIncident incident)
        {
            Spira_RemoteIncident retVal = null;
            try
            {
                // The path takes both IDs from the incident, so ProjectId and IncidentId must be
                // set before calling.
                RestRequest request = GenerateRequest($"projects/{incident.ProjectId}/incidents/{incident.IncidentId}", Method.Put);
                request.RequestFormat = DataFormat.Json;
                // Sets the JSON content type explicitly, alongside RequestFormat, for the
                // pre-serialized string body.
                request.AddHeader("Content-Type", "application/json");
                request.AddBody(JsonConvert.SerializeObject(incident));
                retVal = Execute<Spira_RemoteIncident>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, $"Creating a new incident in Project #{incident.ProjectId}.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Retrieve an Incident by it's Project and Incident ID.
        /// </summary>
        /// <param name="projectId">The ID of the Project the Incident belongs to.</param>
        /// <param name="incidentId">The ID of the Incident to retrieve.</param>
        /// <returns><see cref="Spira_RemoteIncident"/> containing the Incident with the given IDs.</returns>
        public Spira_RemoteIncident Incident_Retrieve(int projectId, int incidentId)
        {
            Spira_RemoteIncident retVal = null;
            try
            {
                RestRequest request = GenerateRequest($"projects/{projectId}/incidents/{incidentId}", Method.Get);
                retVal = Execute<Spira_RemoteIncident>(request);
            }
            catch (Exception ex)
            {
                EvtLogger.Error(ex, $"Pulling Incident #{incidentId}.");
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Adds a given document.
        /// </summary>
        /// <param name="document">Document to upload.</param>
        /// <returns>Returns a <see cref="Spira_RemoteDocument"/> pertaining to the uploaded document.</returns>
        public Spira_RemoteDocument Document_Add(Spira_RemoteDocument document)
        {
            Spira_RemoteDocument retVal = null;
            try
            {
                // Uses a RestSharp URL segment token that AddUrlSegment fills in, unlike the
                // interpolated paths used elsewhere in this class.
                RestRequest request = GenerateRequest("projects/{project_id}/documents/file", Method.Post);
                request.AddUrlSegment<int>("project_id", document.ProjectId);
                request.AddJsonBody<Spira_RemoteDocument>(document);
                retVal = Execute<Spira_RemoteDocument>(request);
            }
            catch (Exception ex)
            {
                // The log context uses the first attached artifact, if any. It falls back to ID 0
                // and type "None" so that logging cannot throw on a null document or an empty
                // attachment list.
                int? artId = document?.AttachedArtifacts?.FirstOrDefault()?.ArtifactId ?? 0;
                string artType = document?.AttachedArtifacts?.FirstOrDefault()?.ArtifactTypeId.ToString() ?? "None";
                EvtLogger.Error(ex, $"Creating a new document for artifact {artType} #{artId}.");
                throw;
            }
            return retVal;
        }
        /// <summary>
        /// Sends the request and maps server failures to exceptions. The response counts as a
        /// failure unless it is both successful and exactly 200 OK, so other 2xx codes such as 201
        /// or 204 also go through the error path below.
        /// </summary>
        protected override T Execute<T>(RestRequest request)
        {
            RestResponse<T> response = mClient.Execute<T>(request);
            if (!response.IsSuccessful || response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // Error text stays empty when the body is blank or has no matching paragraphs. In
                // that case only the status code and any transport exception decide the outcome.
                string errorText = "";
                if (!string.IsNullOrWhiteSpace(response.Content))
                {
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(response.Content);
                    // The server's error page is parsed as HTML, and only paragraphs directly
                    // inside a div under body are read.
                    var resultsText = doc.DocumentNode.SelectNodes("//body/div/p");
                    if (resultsText != null)
                    {
                        // Skips the first and the last matched paragraph and joins everything
                        // between them. With four paragraphs, only indexes 1 and 2 are kept; with
                        // two or fewer, nothing is kept.
                        for (int i = 1; i < resultsText.Count - 1; i++)
                        {
                            errorText += resultsText[i].InnerText;
                        }
                    }
                    // Removes the localized boilerplate request-error phrase so that only the
                    // server's own message remains.
                    errorText = errorText.Replace(Resources.Service_StripTextRequestError, "");
                }

                // The access-denied check runs before the 404 check, so an access-denied page
                // served with a 404 status still raises the credential exception. The match
                // ignores case but needs the trailing period.
                if (!string.IsNullOrWhiteSpace(errorText) && errorText.ToLowerInvariant().Contains("access is denied."))
                {
                    throw new InvalidCredentialException(response.StatusCode);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // The requested URI is attached so the caller can report which address could
                    // not be reached. The URI may be null when the response carries none.
                    throw new AddressLocationUnreachableException(response.StatusCode)
                    {
                        Url = response.ResponseUri?.ToString()
                    };
                }
                else if (!string.IsNullOrWhiteSpace(errorText))
                {
                    // A readable server message is logged and then thrown.
                    EvtLogger.Error(null, $"Error received from Spira Application:{Environment.NewLine}{errorText}");
                    throw new Exception(errorText);
                }
                else if (response.ErrorException != null)
                {
                    // Only transport or deserialization failures with no readable error page are
                    // rethrown. A non-200 response with neither error text nor an ErrorException
                    // returns Data without any log entry.
                    EvtLogger.Error(response.ErrorException, "Error communicating with Spira.");
                    throw response.ErrorException;
                }
            }
            return response.Data;
        }
    }
}
