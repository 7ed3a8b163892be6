using System;
using System.Net;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.Exceptions
{
    /// <summary>The requested address was not found on the application server.</summary>
    public class AddressLocationUnreachableException : Exception
    {
        public AddressLocationUnreachableException(HttpStatusCode statusCode)
            : base($"The address could not be reached ({(int)statusCode} {statusCode}).")
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }

        /// <summary>The address that was requested.</summary>
        public string Url { get; set; }
    }
}
