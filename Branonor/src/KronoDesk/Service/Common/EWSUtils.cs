using Microsoft.Identity.Client;
using Rebex.Net;
using System.IO;
using System.Linq;

namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>
    /// Supplies the OAuth2 token and inbox folder used for EWS access.
    /// </summary>
    public static class EWSUtils
    {
        /// <summary>The OAuth2 scope required for EWS access.</summary>
        public static readonly string[] EWS_SCOPE = { "https://outlook.office365.com/.default" };

        /// <summary>The folder that messages should be grabbed from in EWS</summary>
        public static readonly EwsFolderId EWS_FOLDER_INBOX = Rebex.Net.EwsFolderId.Inbox;

        /// <summary>
        /// Retrieves the OAuth2 access token for an EWS account based on the provided tenant, client, and secret.
        /// </summary>
        /// <param name="clientId">The client ID.</param>
        /// <param name="clientSecret">The client secret.</param>
        /// <param name="tenantId">The tenant ID.</param>
        /// <returns>The OAuth2 access token.</returns>
        public static string GetAccessToken(string clientId, string clientSecret, string tenantId)
        {
            EvtLogger.Enter();

            // A new client application is built on every call, so nothing from an earlier call is
            // reused.
            var app = ConfidentialClientApplicationBuilder.Create(clientId).WithClientSecret(clientSecret).WithTenantId(tenantId).Build();
            // Blocks the calling thread until the token arrives; a failed request surfaces as an
            // AggregateException.
            var result = app.AcquireTokenForClient(EWS_SCOPE).ExecuteAsync().Result;
            string token = result.AccessToken;

            EvtLogger.Exit();

            return token;
        }
    }
}
