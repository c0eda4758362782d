namespace Brimeto.MonSol.HttpApiClient
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading.Tasks;

    /// <summary>
    /// Options builder.  Controls behavior of an HTTP call.
    /// </summary>
    public interface IHttpCallOptionsBuilder : IHttpCallOptions
    {
        /// <summary>
        /// Configures the "success" status code.
        /// </summary>
        /// <param name="statusCode">Success status code</param>
        void AcceptSuccess(HttpStatusCode statusCode);

        /// <summary>
        /// Configures the status code that indicates to return a <c>null</c>
        /// reference.
        /// </summary>
        /// <param name="statusCode">The status code</param>
        void ReturnsNull(HttpStatusCode statusCode);

        /// <summary>
        /// Configures the status code that indicates to throw an exception
        /// with the specified result object.
        /// </summary>
        /// <typeparam name="T">The type of the result object</typeparam>
        /// <param name="statusCode">Status code indicates to throw an ApiCallResultException</param>
        void ThrowResultExceptionOn<T>(HttpStatusCode statusCode);

        /// <summary>
        /// Configures the status code that indicates to throw an exception
        /// with the specified result object.
        /// </summary>
        /// <param name="statusCode">Status code indicates to throw an ApiCallResultException</param>
        /// <param name="type">The type of the result object</param>
        void ThrowResultExceptionOn(HttpStatusCode statusCode, Type type);

        /// <summary>
        /// Configures all success status codes to be deemed successful.
        /// </summary>
        void AcceptAnySuccess();

        /// <summary>
        /// Configures a header to read in the response.
        /// </summary>
        /// <param name="header">Header to read</param>
        /// <param name="callback">Callback to receive the header values</param>
        void ReadResponseHeader(string header, Action<IEnumerable<string>> callback);

        /// <summary>
        /// Configures an asynchronous handler callback for the specified status codes.
        /// </summary>
        /// <param name="handler">Callback</param>
        /// <param name="statusCodes">Status code to which to respond</param>
        void HandlerAsync(Func<IHttpCallHandlerArgs, Task> handler, params HttpStatusCode[] statusCodes);

        /// <summary>
        /// Configures a synchronous handler callback for the specified status codes.
        /// </summary>
        /// <param name="handler">Callback</param>
        /// <param name="statusCodes">Status code to which to respond</param>
        void Handler(Action<IHttpCallHandlerArgs> handler, params HttpStatusCode[] statusCodes);

        /// <summary>
        /// Configures a callback that logs each http request
        /// </summary>        
        void CallLogHandler(Action<IHttpCallLogEvent> handler);

        /// <summary>
        /// Configures a header to all HTTP requests
        /// </summary>
        /// <param name="headerName">Header name</param>
        /// <param name="value">Header value</param>
        void Header(string headerName, string value);

        /// <summary>
        /// Configures headers to all HTTP requests
        /// </summary>
        /// <param name="headers">Key-Value pairs of headers</param>
        void Headers(IEnumerable<KeyValuePair<string, string>> headers);

        /// <summary>
        /// Configure request timeout for all HTTP requests
        /// </summary>
        /// <param name="timeout">The timeout</param>
        void Timeout(TimeSpan timeout);
    }
}
