namespace Brimeto.MonSol.HttpApiClient
{
    using System.Net;

    /// <summary>
    /// A read-only snapshot of one call, passed to the handler registered with CallLogHandler.
    /// </summary>
    public interface IHttpCallLogEvent
    {
        /// <summary>
        /// HTTP status code
        /// </summary>
        HttpStatusCode StatusCode { get; }
        /// <summary>
        /// HTTP verb GET, POST, PUT, etc.
        /// </summary>
        string HttpMethod { get; }
        /// <summary>
        /// Url
        /// </summary>
        string Url { get; }
        /// <summary>
        /// Request headers
        /// </summary>
        string RequestHeaders { get; }
        /// <summary>
        /// Request body
        /// </summary>
        string RequestBody { get; }
        /// <summary>
        /// Response body
        /// </summary>        
        string ResponseBody { get; }
        /// <summary>
        /// Response type
        /// </summary>
        string ResponseType { get; }
        /// <summary>
        /// Media type
        /// </summary>
        string ResponseMediaType { get; }
        /// <summary>
        /// Size of response in bytes
        /// </summary>
        long ResponseSize { get; }
    }
}
