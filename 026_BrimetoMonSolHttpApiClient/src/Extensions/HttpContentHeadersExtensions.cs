namespace Brimeto.MonSol.HttpApiClient.Extensions
{
    using System.Net.Http.Headers;
    using Brimeto.MonSol.HttpApiClient.Constants;

    /// <summary>
    /// Content headers extension methods
    /// </summary>
    public static class HttpContentHeadersExtensions
    {
        /// <summary>
        /// Returns the media type specified in the content.
        /// </summary>
        /// <param name="headers">Header collection</param>
        /// <param name="defaultValue">Default value, "application/octet-stream" is the default</param>
        /// <returns>The media type</returns>
        public static string GetContentTypeMediaType(this HttpContentHeaders headers, string defaultValue = MediaTypes.OctetStream)
        {
            // Falls back to defaultValue when the headers are null or carry no Content-Type; a
            // caller passing null as defaultValue can get null back.
            return headers?.ContentType?.MediaType ?? defaultValue;
        }
    }
}
