namespace Brimeto.MonSol.HttpApiClient
{
    /// <summary>
    /// A provider of tokens for HTTP authentication.
    /// </summary>
    public interface IHttpCallTokenProvider
    {
        /// <summary>
        /// The type of the token to set in the HTTP request.
        /// </summary>
        HttpCallTokenType TokenType { get; }

        /// <summary>
        /// Token value to set in the token to set in the HTTP request.
        /// </summary>
        string TokenValue { get; }
    }
}
