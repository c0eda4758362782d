/*
 * Fetches an access token from the token provider for every outgoing request, sets it as the
 * bearer Authorization header, and then passes the request down the handler pipeline.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Sets the bearer token from the token provider on each request before sending it.
    /// </summary>
    public class TokenHandler : DelegatingHandler
    {
        private readonly ITokenProvider _tokenProvider;

        public TokenHandler(ITokenProvider tokenProvider)
        {
            _tokenProvider = tokenProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The provider is asked again on every send, so any caching or refreshing of the token
            // is up to the provider.
            var token = await _tokenProvider.RetrieveToken();
            // This replaces any Authorization header the caller had already set.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // The header has to be set before this call, because the inner handler sends the
            // request as it stands.
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
