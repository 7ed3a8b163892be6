namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>What is needed to reach one application server's REST service.</summary>
    public class WebApplicationDetails
    {
        /// <summary>The root URL of the REST service, ending in a slash; request paths are relative to it.</summary>
        public string Address { get; set; }

        /// <summary>The login the requests are made as.</summary>
        public string Login { get; set; }

        /// <summary>The API key of that login.</summary>
        public string ApiKey { get; set; }
    }
}
