using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using IxviRio.Common;
using IxviRio.Common.Core;
using IxviRio.Common.Logging;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Builds one HttpClient lazily whose pipeline logs each request and adds a bearer token from
    /// the token provider before sending.
    /// </summary>
    public class BearerTokenHttpClientProvider : IHttpClientProvider
    {
        private HttpMessageHandler handler;

        #region Analytics
        private readonly string _productName;
        private readonly string _assemblyName;
        private readonly string _assemblyVersion;
        #endregion
        
        #region Public Fields
        public ILogger Logger = new DefaultLogger();
        #endregion
        
        #region Private Fields
        
        private readonly ITokenProvider _tokenProvider;
        private readonly Uri _baseAddress;
        
        private HttpClient _client;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Creates an HttpClient that uses bearer tokens for authentication.
        /// </summary>
        /// <param name="tokenProvider">A token provider that can supply the bearer token.</param>
        /// <param name="baseAddress">The base url to provide requests to; additional requests should be provided as a path to the url.</param>
        /// <param name="productName"></param> <summary>Optionally provide a product name to be used in HTTP user agent.</summary>
        /// <returns></returns>
        public BearerTokenHttpClientProvider(ITokenProvider tokenProvider, Uri baseAddress, string productName = null)
        {
            _tokenProvider = tokenProvider;
            
            if(!baseAddress.GetLeftPart(UriPartial.Path).EndsWith("/"))
            {
                var name = System.IO.Path.GetFileName(baseAddress.LocalPath);
                // Resolving the last segment plus '/' relative to the address yields the same path
                // with a trailing slash, e.g. ".../api/v1" becomes ".../api/v1/"; the query is
                // dropped.
                baseAddress = new Uri(baseAddress, new Uri(name + "/", UriKind.Relative));
            }

            _baseAddress = baseAddress;
            #region Analytics

            _productName = productName;
            _assemblyName = GetType().Assembly.GetName().Name;
            _assemblyVersion = GetType().Assembly.GetName().Version.ToString();
            ZensaRix.SYSARENAnalytics.SendInitEvent(GetType().Name, _assemblyName, _assemblyVersion, _productName);
            #endregion
        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Retrieves an HttpClient that uses bearer token authentication using the configured token provider.
        /// </summary>
        /// <returns></returns>
        public async Task<HttpClient> RetrieveClient()
        {
            await new SynchronizationContextRemover();
            // Created once and cached; later calls return the same client, so a handler set
            // afterwards has no effect. Two first calls racing can each build a client.
            if (_client == null)
            {
                // Order matters: logging is outermost, the token handler sets the header next, and
                // the innermost handler sends the request.
                var loggingHandler = new LoggingHandler(Logger)
                {
                    InnerHandler = new TokenHandler(_tokenProvider)
                    {
                        InnerHandler = handler ?? new HttpClientHandler()
                    }
                };
                #region Analytics

                ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveClient), _assemblyName, _assemblyVersion);
                #endregion
                
                _client = new HttpClient(loggingHandler)
                {
                    BaseAddress = _baseAddress
                };
                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                _client.DefaultRequestHeaders.Add("x-ixvirio-sdk-variant", "C#");
                _client.DefaultRequestHeaders.Add("x-ixvirio-sdk-version", $"{GetType().Assembly.GetName().Name} v{GetType().Assembly.GetName().Version}");
            }
            
            return await Task.FromResult(_client);
        }

        /// <summary>
        /// Sets the HttpMessageHandler to be used on the client. Defaults to HttpClientHandler. Must be set prior to call to <see cref="RetrieveClient"/>.
        /// </summary>
        /// <param name="handler">The HttpMessageHandler to be used</param>
        public void SetHttpMessageHandler(HttpMessageHandler handler)
        {
            this.handler = handler;
        }

        #endregion
    }
}
