namespace Brimeto.MonSol.HttpApiClient
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// Options controlling behavior of an HTTP call.
    /// </summary>
    public interface IHttpCallOptions
    {
        /// <summary>
        /// Prepares an HTTP request with current options.
        /// </summary>
        /// <param name="request">Request to prepare</param>
        void PrepareRequest(HttpRequestMessage request);

        /// <summary>
        /// Validates the response
        /// </summary>
        /// <param name="reponse">HTTP response</param>
        /// <param name="url">URL</param>
        /// <param name="token">Token</param>
        /// <returns>True if HTTP call succeeds</returns>
        Task<bool> ValidateResponseAsync(HttpResponseMessage reponse, string url, string token);

        /// <summary>
        /// Determines if the status code indicates success.
        /// </summary>
        /// <param name="statusCode">Status code</param>
        /// <returns>True if success; otherwise false</returns>
        bool IsSuccess(HttpStatusCode statusCode);

        /// <summary>
        /// Determines if the status code indicates to return a <c>null</c> reference;
        /// </summary>
        /// <param name="statusCode">The status code</param>
        /// <returns>True if all code indicates to return <c>null</c>; otherwise false</returns>
        bool IsReturnsNull(HttpStatusCode statusCode);

        /// <summary>
        /// Executes handlers defined for a particular status code.
        /// </summary>
        /// <param name="statusCode">Status code</param>
        /// <param name="args">Arguments to the callbacks</param>
        Task ExecuteHandler(HttpStatusCode statusCode, IHttpCallHandlerArgs args);


        /// <summary>
        /// It takes a factory rather than a built event, so an implementation can skip building the
        /// event when no log handler is configured.
        /// </summary>
        void ExecuteHttpCallLog(Func<IHttpCallLogEvent> factoryFunc);
    }
}
