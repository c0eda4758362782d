/*
 * Holds a Bearer token: the token type is always Bearer, and the token is passed in or set later;
 * the parameterless constructor leaves TokenValue null.
 */
namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallBearerTokenProvider : IHttpCallTokenProvider
    {
        public HttpCallBearerTokenProvider()
        {
        }

        public HttpCallBearerTokenProvider(string token)
        {
            TokenValue = token;
        }

        public HttpCallTokenType TokenType { get => HttpCallTokenType.Bearer; }
        public string TokenValue { get; set; }
    }
}
