/*
 * Carries one HTTP call's request method, URL, headers and body with the response status, body,
 * type, media type and size, as an IHttpCallLogEvent for call-log callbacks.
 */
using System.Net;

namespace Brimeto.MonSol.HttpApiClient
{
    internal class HttpCallLogEvent : IHttpCallLogEvent
    {
        public HttpStatusCode StatusCode { get; set; }
        public string HttpMethod { get; set; }
        public string Url { get; set; }
        public string RequestHeaders { get; set; }
        public string RequestBody { get; set; }

        public string ResponseBody { get; set; }
        public string ResponseType { get; set; }
        public string ResponseMediaType { get; set; }
        public long ResponseSize { get; set; }
    }
}
