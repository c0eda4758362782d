using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using IxviRio.Common;
using IxviRio.Common.Core;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Token provider that keeps an access token with its expiry and, once it has expired, gets a
    /// new one from the token endpoint with the refresh token.
    /// </summary>
    public abstract class RefreshableTokenProvider<TProvider> : ITokenProvider where TProvider : RefreshableTokenProvider<TProvider>
    {
        protected readonly IEndpointProvider _endpointProvider;
        protected readonly string _consumerKey;
        protected string _consumerSecret;
        protected HttpMessageHandler _messageHandler;
        protected string _codeVerifier;
        protected string _accessToken;
        protected DateTime _tokenExpiry;
        protected string _idToken;
        protected string _refreshToken;

        protected readonly string _productName;
        protected readonly string _assemblyName;
        protected readonly string _assemblyVersion;

        protected RefreshableTokenProvider(IEndpointProvider endpointProvider, string consumerKey, string productName = null)
        {
            _endpointProvider = endpointProvider;
            _consumerKey = consumerKey;
            _productName = productName;
            _messageHandler = new HttpClientHandler();
            // MinValue counts as expired, so the first RetrieveToken refreshes whenever a refresh
            // token is set.
            _tokenExpiry = DateTime.MinValue;
            _assemblyName = GetType().Assembly.GetName().Name;
            _assemblyVersion = GetType().Assembly.GetName().Version.ToString();
        }

        public TProvider WithConsumerSecret(string consumerSecret)
        {
            _consumerSecret = consumerSecret;
            return (TProvider)this;
        }

        /// <summary>
        /// The expiry is compared with DateTime.UtcNow, so it must be given in UTC.
        /// </summary>
        public TProvider WithAccessToken(string accessToken, DateTime expiry)
        {
            _accessToken = accessToken;
            _tokenExpiry = expiry;
            return (TProvider)this;
        }

        public TProvider WithIdToken(string idToken)
        {
            _idToken = idToken;
            return (TProvider)this;
        }

        public TProvider WithRefreshToken(string refreshToken)
        {
            _refreshToken = refreshToken;
            return (TProvider)this;
        }

        /// <summary>
        /// Turns on proof key for code exchange with the given verifier.
        /// </summary>
        public TProvider WithProofKeyForCodeExchange(string codeVerifier = null)
        {
            _codeVerifier = codeVerifier ?? GenerateCodeVerifier();
            return (TProvider)this;
        }

        /// <summary>
        /// A random 32-byte verifier, Base64url without padding.
        /// </summary>
        protected static string GenerateCodeVerifier()
        {
            // 32 bytes encode to 44 Base64 characters with one '=' pad, which leaves 43 after
            // trimming.
            var bytes = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return Base64Url(bytes);
        }

        /// <summary>
        /// The S256 challenge: Base64url of the SHA-256 of the verifier.
        /// </summary>
        protected static string _GenerateCodeChallenge(string codeVerifier)
        {
            using (var sha = SHA256.Create())
            {
                // ASCII is enough because the verifier consists of Base64url characters only.
                return Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)));
            }
        }

        private static string Base64Url(byte[] bytes)
        {
            // Standard Base64 turned URL-safe: padding is dropped, '+' becomes '-' and '/' becomes
            // '_'.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public async Task<string> RetrieveToken()
        {
            await new SynchronizationContextRemover();
            // A refresh happens only when the token has expired and a refresh token exists.
            // Otherwise the stored token is returned as is, even if it is expired or null.
            if (_tokenExpiry < DateTime.UtcNow && !string.IsNullOrEmpty(_refreshToken))
            {
                await RefreshToken();
            }
            return _accessToken;
        }

        private async Task RefreshToken()
        {
            // Passing false keeps the shared _messageHandler alive when the client is disposed, so
            // later refreshes can reuse it.
            using (var client = new HttpClient(_messageHandler, false))
            {
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.SetUserAgentHeader(_assemblyName, _assemblyVersion);
                if (!string.IsNullOrEmpty(_consumerSecret))
                {
                    // Basic client credentials are sent only when a secret is set. client_id is
                    // always sent in the form body.
                    client.DefaultRequestHeaders.Add("Authorization", $"Basic {Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_consumerKey}:{_consumerSecret}"))}");
                }

                var postData = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("grant_type", "refresh_token"),
                    new KeyValuePair<string, string>("client_id", _consumerKey),
                    new KeyValuePair<string, string>("refresh_token", _refreshToken)
                };
                using (var response = await client.PostAsync((await _endpointProvider.RetrieveTokenEndpoint()).AbsoluteUri, new FormUrlEncodedContent(postData)))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // On failure nothing stored is changed before the exception.
                        throw new Exception($"Unable to refresh token. Returned: {(int)response.StatusCode} {response.StatusCode}");
                    }
                    var tokenResponse = JObject.Parse(await response.Content.ReadAsStringAsync()).ToObject<TokenResponse>();
                    // expires_in is in seconds from now, so 3600 gives an expiry one hour after
                    // this UTC time.
                    WithAccessToken(tokenResponse.access_token, DateTime.UtcNow.AddSeconds(tokenResponse.expires_in));
                    // Absent id or refresh tokens in the response keep the values held before.
                    if (tokenResponse.id_token != null)
                    {
                        WithIdToken(tokenResponse.id_token);
                    }
                    if (tokenResponse.refresh_token != null)
                    {
                        WithRefreshToken(tokenResponse.refresh_token);
                    }
                }
            }
        }
    }
}
