namespace Brimeto.MonSol.HttpApiClient.Exceptions
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// An exception thrown by <see cref="IHttpApiClient"/> to indicate that
    /// the API call failed.
    /// </summary>
    [Serializable]
    public class ApiCallException : ApplicationException
    {
        /// <summary>
        /// Initialized a new instance of <see cref="ApiCallException"/>.
        /// </summary>
        /// <param name="request">HTTP request</param>
        /// <param name="response">HTTP reponse</param>
        /// <param name="apiName">The name of the API being called</param>
        public ApiCallException(HttpRequestMessage request, HttpResponseMessage response, string apiName = null)
                : base(BuildMessage(request, response, apiName))
        {
            // The response must not be null, because BuildMessage reads StatusCode and
            // ReasonPhrase from it before this line runs.
            StatusCode = response.StatusCode;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ApiCallException"/>.
        /// </summary>
        /// <param name="statusCode">HTTP status code</param>
        /// <param name="message">Text message</param>
        public ApiCallException(HttpStatusCode statusCode, string message) :
            base(string.Format("{0} ({1}): {2}", statusCode.ToString(), (int)statusCode, message))
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// HTTP status code
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        private static string BuildMessage(HttpRequestMessage request, HttpResponseMessage response, string apiName)
        {
            // For apiName "Orders" and path "/api/orders" this gives "Orders (/api/orders)". With
            // a null request it gives null, or "Orders ()" when apiName is set.
            string namedUrl = !string.IsNullOrEmpty(apiName) ? apiName + " (" + request?.RequestUri?.LocalPath + ")" : request?.RequestUri?.LocalPath;
            var statusCode = response.StatusCode;
            var reason = response.ReasonPhrase;
            return BuildMessage(namedUrl, statusCode, reason);
        }

        private static string BuildMessage(string namedUrl, HttpStatusCode statusCode, string reason)
        {
            // For NotFound with reason "Not Found" this gives "NotFound (404): Not Found". With an
            // empty reason it gives "NotFound (404)".
            string message = string.IsNullOrEmpty(reason) ?
                string.Format("{0} ({1})", statusCode.ToString(), (int)statusCode) :
                string.Format("{0} ({1}): {2}", statusCode.ToString(), (int)statusCode, reason);
            // A null namedUrl is written as "unknown", for example "Sub-system call to unknown
            // failed with NotFound (404).".
            return "Sub-system call to " + (namedUrl ?? "unknown") + " failed with " + message + ".";
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ApiCallException"/>.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected ApiCallException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This reads the int stored under "StatusCode" by GetObjectData, so the key name and
            // int type must match on both sides.
            StatusCode = (HttpStatusCode)info.GetValue("StatusCode", typeof(int));
        }

        /// <summary>
        /// Gets the object data from for serialization.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            // StatusCode is stored as an int and cast back to HttpStatusCode by the serialization
            // constructor.
            info.AddValue("StatusCode", (int)StatusCode);
            base.GetObjectData(info, context);
        }
    }
}
