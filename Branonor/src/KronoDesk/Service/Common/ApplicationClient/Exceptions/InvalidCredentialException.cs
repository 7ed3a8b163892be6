/*
 * Carries the refused request's HTTP status; the message shows it as number and name, so status
 * 401 gives "(401 Unauthorized)".
 */
using System;
using System.Net;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.Exceptions
{
    /// <summary>The application server refused the login or API key.</summary>
    public class InvalidCredentialException : Exception
    {
        public InvalidCredentialException(HttpStatusCode statusCode)
            : base($"The server refused the credentials ({(int)statusCode} {statusCode}).")
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
