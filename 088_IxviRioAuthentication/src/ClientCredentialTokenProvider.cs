/*
 * Gets an access token with the OAuth client credentials grant and caches it until it expires.
 * RetrieveToken compares the cached expiry with the injected clock and calls RefreshToken only
 * when that expiry has passed. RefreshToken posts the grant type and scopes to the token endpoint
 * with Basic credentials, parses the JSON reply into a TokenResponse, and overwrites the token and
 * its expiry. The expiry starts at DateTime.MinValue, so the first RetrieveToken always triggers a
 * request.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxviRio.Common;
using IxviRio.Common.Core;
using IxviRio.Common.Exceptions;

namespace IxviRio.Authentication
{
    public class ClientCredentialTokenProvider : ITokenProvider
    {
        #region Private Fields
        
        private readonly IEndpointProvider _endpointProvider;

        private readonly string _consumerKey;

        private readonly string _consumerSecret;

        /// <summary>
        /// Joined with single spaces into the scope form field; an empty list sends an empty scope
        /// value.
        /// </summary>
        private List<string> _scopes;

        private string _accessToken;

        /// <summary>
        /// Compared only with _timeProvider, so both values must come from the same clock.
        /// </summary>
        private DateTime _tokenExpiry;

        #region Analytics
        private readonly string _productName;
        private readonly string _assemblyName;
        private readonly string _assemblyVersion;
        #endregion
        
        /// <summary>
        /// RefreshToken builds a new HttpClient over this handler on each refresh and passes false,
        /// so disposing that client leaves the handler usable for later refreshes.
        /// </summary>
        private HttpMessageHandler _messageHandler;

        private Func<DateTime> _timeProvider;
        
        #endregion

        #region Public Constructors
        
        /// <summary>
        /// Create an instance with the provided client id and client secret.
        /// </summary>
        /// <param name="endpointProvider"></param>
        /// <param name="consumerKey">The user-agnostic consumer key issued to this application.</param>
        /// <param name="consumerSecret">The consumer secret issued to this application, not exposed publicly.</param>
        /// <param name="productName">Optionally provide a product name to be used in HTTP user agent.</param>
        public ClientCredentialTokenProvider(IEndpointProvider endpointProvider, string consumerKey, string consumerSecret, string productName = null)
        {
            _endpointProvider = endpointProvider;

            _consumerKey = consumerKey;
            _consumerSecret = consumerSecret;

            // MinValue is earlier than any clock reading, which forces the first RetrieveToken to
            // refresh.
            _tokenExpiry = DateTime.MinValue;
            _scopes = new List<string>();
            _messageHandler = new HttpClientHandler();
            _timeProvider = () => DateTime.UtcNow;
            #region Analytics

            _productName = productName;
            _assemblyName = GetType().Assembly.GetName().Name;
            _assemblyVersion = GetType().Assembly.GetName().Version.ToString();
            ZensaRix.SYSARENAnalytics.SendInitEvent(GetType().Name, _assemblyName, _assemblyVersion, _productName);
            #endregion
            
        }

        /// <summary>
        /// Appends without removing duplicates. Scopes added after a token is cached are only sent
        /// on the next refresh.
        /// </summary>
        public ClientCredentialTokenProvider WithScopes(IEnumerable<string> scopes)
        {
            _scopes.AddRange(scopes);
            return this;
        }
        
        /// <summary>
        /// This signature is currently used entirely for testing purposes and likely does not need to remain internal.
        /// </summary>
        /// <param name="endpointProvider"></param>
        /// <param name="consumerKey"></param>
        /// <param name="consumerSecret"></param>
        /// <param name="messageHandler"></param>
        /// <param name="timeProvider">Used for unit testing use</param>
        internal ClientCredentialTokenProvider(IEndpointProvider endpointProvider, string consumerKey, string consumerSecret, HttpMessageHandler messageHandler, Func<DateTime> timeProvider = null) : this(endpointProvider, consumerKey, consumerSecret)
        {
            // Replaces the HttpClientHandler that the chained constructor created.
            _messageHandler = messageHandler;
            // A null clock keeps the DateTime.UtcNow default set by the chained constructor.
            if (timeProvider != null)
            {
                _timeProvider = timeProvider;
            }
        }

        #endregion

        #region Public Methods

        public async Task<string> RetrieveToken()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveToken), _assemblyName, _assemblyVersion);
            #endregion
            
            // Uses a strict less-than. A token received at time T with expires_in 3600 is reused
            // up to T+3600s and refreshed by the first call after that. If the refresh throws, the
            // exception propagates and the old cached values stay in place.
            if (_tokenExpiry < _timeProvider())
            {
                await RefreshToken();
            }

            return _accessToken;
        }

        private async Task<bool> RefreshToken()
        {
            await new SynchronizationContextRemover();
            try
            {
                // The consumer key and secret are joined with a colon, encoded as UTF-8 and
                // base64-encoded for the HTTP Basic scheme.
                var credentials = $"Basic {Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_consumerKey}:{_consumerSecret}"))}";
                using (var client = new HttpClient(_messageHandler, false))
                {
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.SetUserAgentHeader(_assemblyName, _assemblyVersion);
                    client.SetUserAgentHeader("(net-sdk)");
                    if (!string.IsNullOrEmpty(_productName))
                    {
                        client.SetUserAgentHeader($"({_productName})");
                    }
                    
                    client.DefaultRequestHeaders.Add("Authorization", credentials);

                    var postData = new List<KeyValuePair<string, string>>();
                    postData.Add(new KeyValuePair<string, string>("grant_type", "client_credentials"));
                    postData.Add(new KeyValuePair<string, string>("scope", string.Join(" ", _scopes)));
                    var encodedContent = new FormUrlEncodedContent(postData);

                    // The endpoint is looked up again on each refresh. A null endpoint fails here,
                    // and the catch block below wraps that failure.
                    using (var response = await client.PostAsync((await _endpointProvider.RetrieveTokenEndpoint()).AbsoluteUri, encodedContent))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            // This exception is caught below and becomes the inner exception of
                            // "Unable to refresh token".
                            throw new Exception($"Returned: {(int)response.StatusCode} {response.StatusCode.ToString()}");
                        }
                        var tokenResponse = JObject.Parse(await response.Content.ReadAsStringAsync()).ToObject<TokenResponse>();
                        _accessToken = tokenResponse.access_token;
                        // The expiry is counted from when the reply is handled. An expires_in of 0
                        // makes the next RetrieveToken refresh again.
                        _tokenExpiry = _timeProvider().AddSeconds(tokenResponse.expires_in);
                        
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Wraps every failure, including HTTP errors and JSON parsing errors, in one
                // exception type and keeps the cause as the inner exception.
                throw new Exception("Unable to refresh token", e);
            }
        }
        #endregion
    }
}
