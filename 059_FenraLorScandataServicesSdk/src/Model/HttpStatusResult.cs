using System.Net;

namespace FenraLor.ScandataServices.Sdk.Model
{
    /// <summary>
    /// Wraps the status code of a delete request so callers can read the result as an object.
    /// </summary>
    public class HttpStatusResult
    {
        /// <summary>
        /// Gets or sets the HTTP status code returned by API.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
    }
}
