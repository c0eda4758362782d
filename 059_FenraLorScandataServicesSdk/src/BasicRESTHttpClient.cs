/*
 * Issues a JSON GET against the configured base URI. Each GetItem call builds a fresh HttpClient
 * through a bearer-token provider with a fixed token. It adds the status-checking handler and,
 * when Retries is set, a retrying one. It then applies the timeout and user agent and deserializes
 * the body with SerializerSettings.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Polly;
using Polly.Extensions.Http;
using IxviRio.Authentication;

namespace FenraLor.ScandataServices.Sdk
{
    internal class BasicRESTHttpClient
    {
        private readonly ClientOptions options;

        public BasicRESTHttpClient(ClientOptions options)
        {
            this.options = options;
        }

        /// <summary>
        /// A new settings object on each read: camel-case property names, enums as camel-case
        /// strings with integer enum values rejected, nulls dropped and reference loops skipped.
        /// </summary>
        public JsonSerializerSettings SerializerSettings => new JsonSerializerSettings
        {
            Formatting = Formatting.None,
            Converters = { new StringEnumConverter(new CamelCaseNamingStrategy(), false) },
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        private async Task<HttpClient> GetHttpClient()
        {
            var bearerTokenClientProvider = new BearerTokenHttpClientProvider(
                new FixedTokenProvider(string.Empty),
                this.options.BaseUri);

            bearerTokenClientProvider.SetHttpMessageHandler(new EnsureSuccessfulHttpHandler()
            {
                InnerHandler = new HttpClientHandler()
            });

            if (options.Retries.HasValue)
            {
                // With Retries = 3 and RetryInterval zero, a transient failure (5xx, 408 or
                // HttpRequestException) is retried up to three times, 30 seconds apart, so up to
                // four attempts, after which the status check throws.
                bearerTokenClientProvider.SetHttpMessageHandler(
                    new EnsureSuccessfulHttpPolicyHandler(HttpPolicyExtensions.HandleTransientHttpError()
                        .WaitAndRetryAsync(options.Retries.Value,
                            retryAttempt =>
                                options.RetryInterval == TimeSpan.Zero
                                    ? TimeSpan.FromSeconds(30)
                                    : options.RetryInterval))
                    {
                        InnerHandler = new HttpClientHandler()
                    });
            }

            var httpClient = await bearerTokenClientProvider.RetrieveClient();

            // Zero leaves HttpClient's default timeout of 100 seconds.
            if (options.CommandTimeout != TimeSpan.Zero)
            {
                httpClient.Timeout = options.CommandTimeout;
            }


            // The user agent is sent as given.
            if (!string.IsNullOrEmpty(options.UserAgent))
            {
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", options.UserAgent);
            }

            return httpClient;
        }

        /// <summary>
        /// Client and response are disposed after each call, and an empty body deserializes to
        /// null, which GetAPIUri treats as no match.
        /// </summary>
        public async Task<T> GetItem<T>(Uri route)
        {
            using (var client = await GetHttpClient())
            using (var response = await client.GetAsync(route))
            {
                var json = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<T>(json, SerializerSettings);
            }
        }
    }
}
