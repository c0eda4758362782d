using System;
using System.Net.Http;
using System.Net.Http.Headers;
using ZensaRix.src.helpers;

namespace ZensaRix.src.net
{
    public static class HttpClientFactory
    {
        /// <summary>
        /// Every relative resource is resolved against the analytics host, and every request
        /// carries a fixed user-agent. The ZENSARIX_ANALYTICS_HOST setting, when present, replaces
        /// the host.
        /// </summary>
        public static HttpClient CreateClient()
        {
            return new HttpClient
            {
                BaseAddress = new Uri(Environment.GetEnvironmentVariable("ZENSARIX_ANALYTICS_HOST") ?? GAEndpoints.Host),
                DefaultRequestHeaders =
                {
                    { "user-agent", "sysaren-analytics/1.0.0"}
                }
            };
        }
    }
}
