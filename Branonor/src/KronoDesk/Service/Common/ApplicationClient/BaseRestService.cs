using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient
{
    /// <summary>
    /// The base of the REST clients: one RestClient on the server's REST root address, with JSON
    /// through Newtonsoft.Json at its default settings, and requests that carry the login.
    /// </summary>
    public abstract class BaseRestService
    {
        /// <summary>The client on the server's REST root address.</summary>
        protected RestClient mClient;

        /// <summary>The server and the credentials used.</summary>
        protected WebApplicationDetails mAppServer;

        protected BaseRestService(WebApplicationDetails appServer)
        {
            mAppServer = appServer;
            mClient = new RestClient(appServer.Address);
            mClient.UseNewtonsoftJson(new JsonSerializerSettings());
        }

        /// <summary>Creates a request for a resource under the REST root, with the login and API key as query parameters.</summary>
        protected RestRequest GenerateRequest(string resource, Method method)
        {
            RestRequest request = new RestRequest(resource, method);
            request.AddHeader("Accept", "application/json");
            request.AddQueryParameter("username", mAppServer.Login);
            request.AddQueryParameter("api-key", mAppServer.ApiKey);
            return request;
        }

        /// <summary>Sends the request and returns the deserialized answer.</summary>
        protected abstract T Execute<T>(RestRequest request);
    }
}
