using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxviRio.Common;
using IxviRio.Common.Core;
using IxviRio.Common.Exceptions;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Thread-safe implementation of <see cref="ITokenProvider"/> using the authorization code grant flow.
    /// </summary>
    /// <remarks>
    /// This should be the most common flow to use for client-side authorization.
    /// </remarks>
    public class AuthorizationCodeGrantTokenProvider : RefreshableTokenProvider<AuthorizationCodeGrantTokenProvider>
    {
        #region Private Fields
        
        /// <summary>
        /// The URL that the user will be redirected to after authentication is complete.
        /// </summary>
        private readonly string _redirectUrl;

        /// <summary>
        /// Specific redirect after logging out of all applications.
        /// </summary>
        private string _logoutRedirectUrl;

        /// <summary>
        /// The OAuth scopes requesting access to. 'openid' is always included.
        /// </summary>
        private List<string> _scopes;

        /// <summary>
        /// A state string that will be returned in the OAuth processing after user authentication is complete.
        /// </summary>
        private string _state;

        /// <summary>
        /// A string specifying the identity provider to use for external authentication
        /// </summary>
        private string _identityProvider;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Create a new instance using the provided consumer key and redirect url.
        /// </summary>
        /// <param name="endpointProvider"></param>
        /// <param name="consumerKey">The consumer key for this application, which uniquely identifies it.</param>
        /// <param name="redirectUrl">The URL that the user will be redirected to after authentication is complete.</param>
        /// <param name="productName">Optionally provide a product name to be used in HTTP user agent.</param>
        public AuthorizationCodeGrantTokenProvider(IEndpointProvider endpointProvider, string consumerKey, string redirectUrl, string productName = null) : base(endpointProvider, consumerKey, productName)
        {
            // Stored verbatim and sent unchanged both in the authorization link and in the code
            // exchange; the two values must match exactly, so the link and the exchange must come
            // from the same instance.
            _redirectUrl = redirectUrl;
            // Seeded here so every scope string starts with 'openid'; WithScopes only appends, so
            // duplicates passed in are sent twice and there is no way to remove 'openid'.
            _scopes = new List<string> {"openid"};
        }

        /// <summary>
        /// Create a new instance using the provided consumer key and redirect url.
        /// </summary>
        /// <param name="endpointProvider"></param>
        /// <param name="consumerKey">The consumer key for this application, which uniquely identifies it.</param>
        /// <param name="redirectUri">The URL that the user will be redirected to after authentication is complete.</param>
        /// <param name="productName">Optionally provide a product name to be used in HTTP user agent.</param>
        public AuthorizationCodeGrantTokenProvider(IEndpointProvider endpointProvider, string consumerKey, Uri redirectUri, string productName = null) : this(endpointProvider, consumerKey, redirectUri.AbsoluteUri, productName)
        {
        }
        
        #endregion

        #region Fluent Interface

        /// <summary>
        /// Add a collection of scopes to the request. 'openid' is added by default.
        /// </summary>
        /// <param name="scopes"></param>
        public AuthorizationCodeGrantTokenProvider WithScopes(IEnumerable<string> scopes)
        {
            // Appends to the existing list on each call, so calling twice accumulates scopes
            // rather than replacing them; a null argument throws.
            _scopes.AddRange(scopes);
            return this;
        }
        
        /// <summary>
        /// Provide a custom logout redirect URL
        /// </summary>
        /// <param name="logoutRedirectUrl"></param>
        public AuthorizationCodeGrantTokenProvider WithLogoutRedirect(string logoutRedirectUrl)
        {
            // Left null unless set; GetOAuthLogoutRedirect escapes this value, which throws on
            // null, so a logout link needs it set first.
            _logoutRedirectUrl = logoutRedirectUrl;
            return this;
        }
        
        /// <summary>
        /// Provide a custom logout redirect URL
        /// </summary>
        /// <param name="logoutRedirectUri"></param>
        public AuthorizationCodeGrantTokenProvider WithLogoutRedirect(Uri logoutRedirectUri)
        {
            return WithLogoutRedirect(logoutRedirectUri.AbsoluteUri);
        }

        /// <summary>
        /// Sent as 'identity_provider' on the authorization link only when non-null; an empty
        /// string is still sent.
        /// </summary>
        public AuthorizationCodeGrantTokenProvider WithIdentityProvider(string identityProvider)
        {
            _identityProvider = identityProvider;
            return this;
        }
        
        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// A state string that will be returned in the OAuth processing after user authentication is complete.
        /// </summary>
        public string State => _state;

        /// <summary>
        /// Gets the URL to redirect the user to after OAuth consent has been provided.
        /// </summary>
        public virtual async Task<string> GetOAuthRedirect(string state = null)
        {
            // Drops the caller's synchronization context so the awaits below do not resume on a UI
            // thread, which could deadlock callers that block on the task.
            await new SynchronizationContextRemover();
            #region Analytics

            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.GetOAuthRedirect), _assemblyName, _assemblyVersion);
            #endregion
            
            try
            {
                var query = new Dictionary<string, string>
                {
                    { "response_type", "code" },
                    { "scope", string.Join(" ", _scopes) },
                    { "client_id", _consumerKey },
                    { "redirect_uri", _redirectUrl }
                };
                // A null state leaves the parameter out entirely; an empty string is sent as
                // 'state='.
                if (state != null)
                {
                    query["state"] = state;
                }

                if (_identityProvider != null)
                {
                    query["identity_provider"] = _identityProvider;
                }

                // The challenge is derived from the current verifier, and ValidateCode must send
                // that same verifier, so the verifier may not change between building this link
                // and exchanging the code.
                if(!string.IsNullOrEmpty(_codeVerifier))
                {
                    query.Add("code_challenge_method", "S256");
                    query.Add("code_challenge", _GenerateCodeChallenge(_codeVerifier));
                }

                // Every value is percent-escaped, so the space-joined scopes appear as %20, e.g.
                // "openid profile" becomes "openid%20profile"; any query already on the
                // authorization endpoint is replaced.
                return new UriBuilder(await _endpointProvider.RetrieveAuthorizationEndpoint()) { Query = string.Join("&", query.Select(kvp => $"{kvp.Key}={Uri.EscapeDataString(kvp.Value)}")) }.Uri.AbsoluteUri;
            }
            catch (Exception e)
            {
                // Any failure, including a null endpoint from the provider, surfaces wrapped in
                // this one exception type.
                throw new Exception("Unable to return OAuth redirect", e);
            }
        }

        /// <summary>
        /// Extracts query string values from a given query string and proceeds to validate the code that it contains with a call to <see cref="ValidateCode"/>.
        /// </summary>
        /// <param name="query">A query string carrying an OAuth code.</param>
        /// <returns></returns>
        public async Task<bool> ValidateQuery(string query)
        {
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.ValidateQuery), _assemblyName, _assemblyVersion);
            #endregion
            
            var queryValues = new Dictionary<string, string>();
            // A missing leading '?' is accepted; an empty or null query throws rather than
            // returning false.
            foreach(var keyAndValue in query.TrimStart('?').Split('&'))
            {
                // Splitting on every '=' and taking first and last means a value containing '='
                // keeps only its last segment, e.g. "a=b=c" gives a → "c"; a repeated key throws
                // on Add.
                var parts = keyAndValue.Split('=');
                queryValues.Add(parts.First(), Uri.UnescapeDataString(parts.Last()));   // Uri.UnescapeDataString is required to unescape %20 to proper spaces. Query strings in the API return as "%20", not "+", and so .NET query parsing doesn't replace "%20" with " " (only "+").
            }

            // State is overwritten on every call, so a query without one clears a state kept from
            // an earlier call.
            if (queryValues.ContainsKey("state"))
            {
                _state = queryValues["state"];
            }
            else
            {
                _state = null;
            }
            // Throws KeyNotFoundException when the query has no 'code', for example when the
            // server returns an error instead.
            return await ValidateCode(queryValues["code"]);
        }

        /// <summary>
        /// Given an OAuth result code, request an OAuth access token.
        /// </summary>
        /// <param name="code">The code requested after OAuth consent has been provided.</param>
        /// <returns></returns>
        public virtual async Task<bool> ValidateCode(string code)
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.ValidateCode), _assemblyName, _assemblyVersion);
            #endregion
            
            try
            {
                // The handler is not disposed with the client (second argument false), so the
                // shared handler stays usable for later calls.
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

                    // Basic credentials are added only when a secret is set; public clients
                    // identify themselves by client_id in the body alone.
                    if (!string.IsNullOrEmpty(_consumerSecret))
                    {
                        var auth = $"Basic {Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_consumerKey}:{_consumerSecret}"))}";
                        client.DefaultRequestHeaders.Add("Authorization", auth);
                    }

                    var postData = new List<KeyValuePair<string, string>>();
                    postData.Add(new KeyValuePair<string, string>("grant_type", "authorization_code"));
                    postData.Add(new KeyValuePair<string, string>("client_id", _consumerKey));
                    postData.Add(new KeyValuePair<string, string>("tenantDomain", "tenant.example"));
                    postData.Add(new KeyValuePair<string, string>("code", code));
                    postData.Add(new KeyValuePair<string, string>("redirect_uri", _redirectUrl));

                    // A fresh verifier is generated and its challenge sent with this exchange, but
                    // it replaces the current one only after a successful response; on failure the
                    // old verifier stays so the exchange can be retried.
                    string newCodeVerifier = null;
                    if(!string.IsNullOrEmpty(_codeVerifier))
                    {
                        postData.Add(new KeyValuePair<string, string>("code_verifier", _codeVerifier));
                        newCodeVerifier = GenerateCodeVerifier();
                        postData.Add(new KeyValuePair<string, string>("code_challenge_method", "S256"));
                        postData.Add(new KeyValuePair<string, string>("code_challenge", _GenerateCodeChallenge(newCodeVerifier)));
                    }
                    var encodedContent = new FormUrlEncodedContent(postData);

                    using (var response = await client.PostAsync((await _endpointProvider.RetrieveTokenEndpoint()).AbsoluteUri, encodedContent))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new Exception($"Returned: {(int)response.StatusCode} {response.StatusCode.ToString()}");
                        }
                        var tokenResponse = JObject.Parse(await response.Content.ReadAsStringAsync()).ToObject<TokenResponse>();
                        // Expiry is taken from the local clock at the time the response arrives,
                        // e.g. expires_in 3600 at 12:00:00 UTC gives 13:00:00 UTC.
                        WithAccessToken(tokenResponse.access_token, DateTime.UtcNow.AddSeconds(tokenResponse.expires_in))
                            .WithIdToken(tokenResponse.id_token)       // This may be null if the 'openid' scope was not requested
                            .WithRefreshToken(tokenResponse.refresh_token);
                        // Replaced only after the tokens are stored, so the next authorization
                        // link is built from the new verifier.
                        if(newCodeVerifier != null)
                        {
                            WithProofKeyForCodeExchange(newCodeVerifier);
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Non-success status, bad JSON and network errors all arrive wrapped here; the
                // method never returns false.
                throw new Exception("Unable to validate code", e);
            }
        }

        /// <summary>
        /// Get an OAuth redirect that will log out of all applications.
        /// </summary>
        /// <param name="state">Optional state to query after redirect; this query string parameter will be returned in the ultimate application redirect.</param>
        /// <returns></returns>
        public virtual async Task<string> GetOAuthLogoutRedirect(string state = null)
        {
            
             // Same context removal as the other entry points; the analytics event is sent only
             // after it.
             await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.GetOAuthLogoutRedirect), _assemblyName, _assemblyVersion);
            #endregion
            
            var endSessionEndpoint = (await _endpointProvider.RetrieveEndSessionEndpoint()).AbsoluteUri;

            // Logout endpoint is different between token service and WSO2 directly.
            if (endSessionEndpoint.EndsWith("/commonauth"))
            {
                // This branch needs neither an id token nor state; the state argument is ignored
                // here.
                return $"{endSessionEndpoint}?commonAuthLogout=true&type=samlsso&relyingParty={Uri.EscapeDataString(_consumerKey)}&commonAuthCallerPath={Uri.EscapeDataString(_logoutRedirectUrl)}";
            }
            
            // Read once into a local so the check and the use below see the same value.
            var idToken = _idToken;
            if (string.IsNullOrEmpty(idToken))
            {
                throw new Exception("An id_token is required to log out of all applications");
            }

            // An id_token only exists if one was stored, for example from a code exchange that
            // requested 'openid'.
            var url = $"{endSessionEndpoint}?id_token_hint={Uri.EscapeDataString(idToken)}&post_logout_redirect_uri={Uri.EscapeDataString(_logoutRedirectUrl)}";
            if (state != null)
            {
                url = $"{url}&state={Uri.EscapeDataString(state)}";
            }

            return url;
        }
        
        #endregion
        
        #region Internal Constructor
        
        /// <summary>
        /// This signature is currently used entirely for testing purposes and likely does not need to remain internal.
        /// </summary>
        /// <param name="endpointProvider"></param>
        /// <param name="consumerKey"></param>
        /// <param name="consumerSecret"></param>
        /// <param name="redirectUrl"></param>
        /// <param name="messageHandler"></param>
        internal AuthorizationCodeGrantTokenProvider(IEndpointProvider endpointProvider, string consumerKey, string consumerSecret, string redirectUrl, HttpMessageHandler messageHandler) : base(endpointProvider, consumerKey)
        {
            // Routes through WithConsumerSecret so the secret is stored the same way as through
            // the public fluent path.
            WithConsumerSecret(consumerSecret);
            _redirectUrl = redirectUrl;
            // Replaces the base class handler so requests go through the supplied handler.
            _messageHandler = messageHandler;
        }
        
        #endregion
    }
}
