using System.Net;

namespace Brimeto.MonSol.HttpApiClient
{
    public static class GlobalServerCertificateValidation
    {
        /// <summary>
        /// A convenience method for development.
        /// 
        /// Installs a general handler for https requests that:
        /// - Returns true (= success) for any request to an IP address
        /// - Passes normal SSL validation for all other requests
        /// </summary>
        public static void IgnoreErrorsIfRequestToIPAddress()
        {
            ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
            {
                var webRequest = sender as HttpWebRequest;
                if (webRequest != null && (webRequest.Address.HostNameType == System.UriHostNameType.IPv4 || webRequest.Address.HostNameType == System.UriHostNameType.IPv6))
                {
                    return true;
                }

                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            };
        }
    }
}
