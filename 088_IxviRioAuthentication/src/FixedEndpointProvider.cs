/*
 * Holds six endpoint URIs and hands them out through the async IEndpointProvider methods. Each
 * fluent With method builds a new instance through the protected copy constructor with one field
 * replaced, so the instance it is called on keeps its values. Any endpoint that was never set is
 * returned as null. The obsolete constructor sets every endpoint at once and derives a revocation
 * endpoint when none is given.
 */
using System;
using System.Threading.Tasks;
using IxviRio.Common;
using IxviRio.Common.Core;
using IxviRio.Common.Exceptions;

namespace IxviRio.Authentication
{
    /// <summary>
    /// An implementation that returns fixed endpoint information.
    /// </summary>
    public class FixedEndpointProvider : IEndpointProvider
    {
        #region Private Non-Readonly Fields
        
        /// <summary>
        /// Each endpoint field stays null until a fluent method or the obsolete constructor sets
        /// it.
        /// </summary>
        private Uri _authorizationEndpoint;

        private Uri _tokenEndpoint;

        private Uri _userInfoEndpoint;

        private Uri _tokenRevocationEndpoint;

        private Uri _jwksEndpoint;

        private Uri _endSessionEndpoint;
        
        #endregion

        #region Private Readonly Fields

        #region Analytics
        private readonly string _productName;
        private readonly string _assemblyName;
        private readonly string _assemblyVersion;
        #endregion
        #endregion
        
        #region Constructors

        public FixedEndpointProvider(string productName = null)
        {
            #region Analytics

            _productName = productName;
            _assemblyName = GetType().Assembly.GetName().Name;
            _assemblyVersion = GetType().Assembly.GetName().Version.ToString();
            ZensaRix.SYSARENAnalytics.SendInitEvent(GetType().Name, _assemblyName, _assemblyVersion, productName);
            #endregion
        }

        /// <summary>
        /// Copies only the six endpoint fields; the fluent method then overwrites one of them
        /// through an object initializer.
        /// </summary>
        protected FixedEndpointProvider(FixedEndpointProvider that)
        {
            _authorizationEndpoint = that._authorizationEndpoint;
            _tokenEndpoint = that._tokenEndpoint;
            _userInfoEndpoint = that._userInfoEndpoint;
            _tokenRevocationEndpoint = that._tokenRevocationEndpoint;
            _endSessionEndpoint = that._endSessionEndpoint;
            _jwksEndpoint = that._jwksEndpoint;
        }
        
        #endregion

        #region Fluent

        public FixedEndpointProvider WithAuthorizationEndpoint(Uri authorizationEndpoint) => new FixedEndpointProvider(this) {_authorizationEndpoint = authorizationEndpoint};
        
        public FixedEndpointProvider WithTokenEndpoint(Uri tokenEndpoint) => new FixedEndpointProvider(this) {_tokenEndpoint = tokenEndpoint};
        
        public FixedEndpointProvider WithUserInfoEndpoint(Uri userInfoEndpoint) => new FixedEndpointProvider(this) {_userInfoEndpoint = userInfoEndpoint};
        
        /// <summary>
        /// With no argument, the revocation endpoint is derived from the token endpoint of the
        /// current instance, so WithTokenEndpoint must be called first or this throws
        /// NullReferenceException. Changing the token endpoint later does not update the derived
        /// value.
        /// </summary>
        public FixedEndpointProvider WithTokenRevocationEndpoint(Uri tokenRevocationEndpoint = null) => new FixedEndpointProvider(this) {_tokenRevocationEndpoint = tokenRevocationEndpoint ?? new Uri(_tokenEndpoint.GetLeftPart(UriPartial.Authority) + "/revoke")};

        public FixedEndpointProvider WithEndSessionEndpoint(Uri endSessionEndpoint) => new FixedEndpointProvider(this) {_endSessionEndpoint = endSessionEndpoint};

        public FixedEndpointProvider WithJWKSEndpoint(Uri jwksEndpoint) => new FixedEndpointProvider(this) {_jwksEndpoint = jwksEndpoint};


        #endregion
        
        #region Deprecated

        /// <summary>
        /// Create a new instance with the provided endpoints.
        /// </summary>
        /// <param name="authorizationEndpoint"></param>
        /// <param name="tokenEndpoint"></param>
        /// <param name="userInfoEndpoint"></param>
        /// <param name="tokenRevocationEndpoint"></param>
        /// <param name="jwksEndpoint"></param>
        /// <param name="endSessionEndpoint"></param>
        [Obsolete("Use of fluent methods is preferred")]
        public FixedEndpointProvider(Uri authorizationEndpoint = null, Uri tokenEndpoint = null,
            Uri userInfoEndpoint = null, Uri tokenRevocationEndpoint = null, Uri jwksEndpoint = null,
            Uri endSessionEndpoint = null)
        {
            _authorizationEndpoint = authorizationEndpoint;
            _tokenEndpoint = tokenEndpoint;
            _userInfoEndpoint = userInfoEndpoint;
            _tokenRevocationEndpoint = tokenRevocationEndpoint ?? (tokenEndpoint != null ? new Uri($"{tokenEndpoint.GetLeftPart(UriPartial.Authority)}/revoke") : null);
            _jwksEndpoint = jwksEndpoint;
            _endSessionEndpoint = endSessionEndpoint;
        }
        #endregion

        #region Interface Methods
        
        /// <summary>
        /// Each Retrieve method awaits SynchronizationContextRemover, sends an analytics event and
        /// then returns the stored field as it is.
        /// </summary>
        public async Task<Uri> RetrieveAuthorizationEndpoint()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveAuthorizationEndpoint), _assemblyName, _assemblyVersion);
            #endregion
            
            return await Task.FromResult(_authorizationEndpoint);
        }

        public async Task<Uri> RetrieveTokenEndpoint()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveTokenEndpoint), _assemblyName, _assemblyVersion);
            #endregion
            
            return await Task.FromResult(_tokenEndpoint);
        }
        
        public async Task<Uri> RetrieveUserInfoEndpoint()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveUserInfoEndpoint), _assemblyName, _assemblyVersion);
            #endregion
            
            return await Task.FromResult(_userInfoEndpoint);
        }
        
        public async Task<Uri> RetrieveTokenRevocationEndpoint()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveTokenRevocationEndpoint), _assemblyName, _assemblyVersion);
            #endregion
            
            return await Task.FromResult(_tokenRevocationEndpoint);
        }

        public async Task<Uri> RetrieveEndSessionEndpoint()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveEndSessionEndpoint), _assemblyName, _assemblyVersion);
            #endregion
            
            return await Task.FromResult(_endSessionEndpoint);
        }

        public async Task<Uri> RetrieveJSONWebKeySetEndpoint()
        {
            await new SynchronizationContextRemover();
            #region Analytics
            
            ZensaRix.SYSARENAnalytics.SendMethodEvent(nameof(this.RetrieveJSONWebKeySetEndpoint), _assemblyName, _assemblyVersion);
            #endregion
            
            return await Task.FromResult(_jwksEndpoint);
        }

        #endregion
    }
}
