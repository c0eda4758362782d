namespace Brimeto.MonSol.HttpApiClient
{
    using System.Net.Http;

    /// <summary>
    /// A provider of HTTP Content for the request.
    /// </summary>
    public interface IHttpCallContentProvider
    {
        /// <summary>
        /// Gets <see cref="HttpContent"/>.
        /// </summary>
        /// <returns>Content</returns>
        HttpContent GetContent();

        /// <summary>
        /// Gets a description of the content.
        /// </summary>
        /// <returns>Content description</returns>
        string GetContentDescription();
    }
}
