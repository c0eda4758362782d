using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using IxviRio.Common;
using IxviRio.Common.Core;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Non-thread-safe implementation of <see cref="ITokenProvider"/> that supply a fixed access token.
    /// </summary>
    public class FixedTokenProvider : ITokenProvider
    {
        
        #region Private Fields

        /// <summary>
        /// Never refreshed or checked for expiry; once the token expires, requests fail until a new
        /// provider is created.
        /// </summary>
        private readonly string _token;

        #region Analytics
        private readonly string _productName;
        private readonly string _assemblyName;
        private readonly string _assemblyVersion;
        #endregion
    
        #endregion
    
        #region Constructor
    
        /// <summary>
        /// Create a new instance with the provided access token.
        /// </summary>
        /// <param name="token"></param> <summary>A valid access token.</summary>
        /// <param name="productName">Optionally provide a product name to be used in HTTP user agent.</param>
        public FixedTokenProvider(string token, string productName = null)
        {
            _token = token;
            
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
        /// Retrieves access token.
        /// </summary>
        /// <returns>The token configured on this instance.</returns>
        public async Task<string> RetrieveToken()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveToken), _assemblyName, _assemblyVersion);
            #endregion
            
            // Returns the configured token every time, including null if none was given.
            return await Task.FromResult(_token);
        }
        #endregion
    }
}
