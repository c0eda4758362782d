namespace Brimeto.MonSol.HttpApiClient
{
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;

    /// <summary>
    /// Arguments provided to an HTTP call handler.
    /// </summary>
    public interface IHttpCallHandlerArgs
    {
        /// <summary>
        /// URL to call
        /// </summary>
        string Url { get; set; }

        /// <summary>
        /// Token to set in request.
        /// </summary>
        string Token { get; set; }

        /// <summary>
        /// Action to take.
        /// </summary>
        HandlerAction Action { get; set; }

        /// <summary>
        /// The status code received from the response.
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Reads response as a byte array.
        /// </summary>
        /// <returns>Byte Array containing body</returns>
        Task<byte[]> ReadAsByteArrayAsync();

        /// <summary>
        /// Reads response as an input stream.
        /// </summary>
        /// <returns>Stream</returns>
        Task<Stream> ReadAsStreamAsync();

        /// <summary>
        /// Reads response as a string.
        /// </summary>
        /// <returns>String containing body</returns>
        Task<string> ReadAsStringAsync();

        /// <summary>
        /// Reads response as a JSON-deserialized object.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize.</typeparam>
        /// <returns>Your object</returns>
        Task<T> ReadAsObject<T>();

        /// <summary>
        /// Gets the reason/message received in response
        /// </summary>
        /// <returns>Reason phrase</returns>
        string GetReasonPhrase();

        /// <summary>
        /// Gets the HTTP status code
        /// </summary>
        /// <returns>Status code</returns>
        HttpStatusCode GetHttpStatusCode();

        /// <summary>
        /// Throw a result exception with the specified result type.
        /// </summary>
        /// <typeparam name="T">The type to deserialize and place in the exception's Result property</typeparam>
        Task ThrowResultException<T>();
    }
}
