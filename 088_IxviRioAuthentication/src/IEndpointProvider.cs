using System;
using System.Threading.Tasks;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Supplies the identity service endpoints.
    /// </summary>
    public interface IEndpointProvider
    {
        Task<Uri> RetrieveAuthorizationEndpoint();

        /// <summary>
        /// The refresh path awaits this on every token refresh, so the endpoint is resolved again
        /// each time.
        /// </summary>
        Task<Uri> RetrieveTokenEndpoint();

        Task<Uri> RetrieveUserInfoEndpoint();

        Task<Uri> RetrieveTokenRevocationEndpoint();

        Task<Uri> RetrieveEndSessionEndpoint();

        Task<Uri> RetrieveJSONWebKeySetEndpoint();
    }
}
