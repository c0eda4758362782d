/*
 * Sends authenticated JSON REST calls for the SDK's API classes. Each Get, Post, Put or Delete
 * call builds a fresh HttpClient through GetHttpClient and disposes it when the call ends.
 * GetHttpClient wraps a bearer-token provider around either a given or the configured base URI,
 * then adds message handlers, an optional retry policy, a timeout and a user agent. Request and
 * response bodies all go through the same camelCase Newtonsoft settings. StatusCodeException can
 * be built from a response to carry its status, request URL and body text.
 */
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using IxviRio.Authentication;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    /// <summary>
    /// A HTTP client implementation to make REST requests.
    /// </summary>
    class RESTHttpClient
    {
        /// <summary>
        /// Supplies the bearer tokens; passed on to every BearerTokenHttpClientProvider that
        /// GetHttpClient creates, so one token source serves every request.
        /// </summary>
        private readonly ITokenProvider tokenProvider;
        /// <summary>
        /// Read on every request: the default base URI, retry count and interval, command timeout
        /// and user agent.
        /// </summary>
        protected readonly ClientOptions options;

        /// <summary>
        /// Initializes a new instance of the <see cref="RESTHttpClient"/> class.
        /// </summary>
        public RESTHttpClient(ITokenProvider tokenProvider, ClientOptions options)
        {
            this.tokenProvider = tokenProvider;
            this.options = options;
        }

        public JsonSerializerSettings SerializerSettings
        {
            get
            {
                // A new settings object is built on each read, so no caller can change settings
                // that others share. Properties are written in camelCase, null values are left
                // out, reference loops are skipped, and enums travel as camelCase strings; the
                // false argument makes the converter reject integer enum values.
                return new JsonSerializerSettings()
                {
                    Formatting = Newtonsoft.Json.Formatting.None,
                    Converters = new List<JsonConverter>
                    {
                        new StringEnumConverter(new CamelCaseNamingStrategy(), false)
                    },
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    NullValueHandling = NullValueHandling.Ignore,
                    ContractResolver = new CamelCasePropertyNamesContractResolver()
                };
            }
        }

        /// <summary>
        /// A null baseUri falls back to options.BaseUri, so region-specific calls can pass their
        /// own host while the rest use the configured one.
        /// </summary>
        private async Task<HttpClient> GetHttpClient(Uri baseUri = null)
        {
            var httpClientProvider = new BearerTokenHttpClientProvider(tokenProvider, baseUri ?? options.BaseUri);
#pragma warning disable CS0618 // Type or member is obsolete
            httpClientProvider.SetHttpMessageHandler(new EnsureSuccessfulHttpHandler()
            {
                InnerHandler = new HttpClientHandler()
            });
            // When Retries is null no retry handler is added. Otherwise the Polly policy retries
            // transient failures (5xx, 408 and HttpRequestException) up to Retries times with a
            // constant delay. For example, with Retries = 3 and RetryInterval zero, one request
            // can run four times with 30 seconds between tries.
            if (options.Retries != null)
            {
                httpClientProvider.SetHttpMessageHandler(new EnsureSuccessfulHttpPolicyHandler(
                                    HttpPolicyExtensions.HandleTransientHttpError()
                                        .WaitAndRetryAsync(
                                            // Constant backoff:
                                            options.Retries.Value, (retryAttempt) => { return options.RetryInterval == TimeSpan.Zero ? TimeSpan.FromSeconds(30) : options.RetryInterval; }))
                {
                    InnerHandler = new HttpClientHandler()
                });
            }
#pragma warning restore CS0618 // Type or member is obsolete
            var client = await httpClientProvider.RetrieveClient();
            // Zero means the timeout stays as RetrieveClient left it.
            if (options.CommandTimeout != TimeSpan.Zero)
            {
                client.Timeout = options.CommandTimeout;
            }
            if (!string.IsNullOrEmpty(options.UserAgent))
            {
                // The configured string is sent as given.
                client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", options.UserAgent);
            }
            return client;
        }

        /// <summary>
        /// The body is read as a string and deserialized with SerializerSettings; this method
        /// itself does not check the status code.
        /// </summary>
        public async Task<T> GetItem<T>(Uri route, Uri baseUri = null)
        {
            using (var client = await GetHttpClient(baseUri))
            {
                using (var response = await client.GetAsync(route))
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<T>(responseContent, SerializerSettings);
                }
            }
        }

        public async Task<Result> PostItem<T, Result>(Uri route, T item, Uri baseUri)
        {
            using (var client = await GetHttpClient(baseUri))
            {
                HttpResponseMessage response;
                // A string item is taken to be JSON already and sent unchanged, so it is not
                // encoded a second time; any other item is serialized with SerializerSettings
                // first.
                if (item is string str)
                {
                    response = await client.PostAsync(route, new StringContent(str, Encoding.UTF8, "application/json"));
                }
                else
                {
                    var json = JsonConvert.SerializeObject(item, SerializerSettings);
                    response = await client.PostAsync(route, new StringContent(json, Encoding.UTF8, "application/json"));
                }
                var responseContent = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<Result>(responseContent, SerializerSettings);
            }
        }

        public async Task<Result> PutItem<T, Result>(Uri route, T item, Uri baseUri)
        {
            using (var client = await GetHttpClient(baseUri))
            {
                HttpResponseMessage response;
                // Same string-or-object body rule as PostItem, sent with PUT instead of POST.
                if (item is string str)
                {
                    response = await client.PutAsync(route, new StringContent(str, Encoding.UTF8, "application/json"));
                }
                else
                {
                    var json = JsonConvert.SerializeObject(item, SerializerSettings);
                    response = await client.PutAsync(route, new StringContent(json, Encoding.UTF8, "application/json"));
                }
                var responseContent = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<Result>(responseContent, SerializerSettings);
            }
        }

        /// <summary>
        /// Deletes the item, and returns the HTTP status code.
        /// </summary>
        public async Task<HttpStatusCode> DeleteItem(Uri route, Uri baseUri)
        {
            // Only the status code is returned; the response body is not read.
            using (var client = await GetHttpClient(baseUri))
            {
                using (var response = await client.DeleteAsync(route))
                {
                    return response.StatusCode;
                }
            }
        }

        /// <summary>
        /// Sends the same request as DeleteItem, with the status code wrapped in an
        /// HttpStatusResult.
        /// </summary>
        public async Task<HttpStatusResult> DeleteItemResult(Uri route, Uri baseUri)
        {
            using (var client = await GetHttpClient(baseUri))
            {
                using (var response = await client.DeleteAsync(route))
                {
                    return  new HttpStatusResult() 
                    { 
                        StatusCode = response.StatusCode
                    };
                }
            }
        }
    }

    public class StatusCodeException : Exception
    {
        public HttpStatusCode StatusCode { get; }
        public string RequestURL { get; }

        /// <summary>
        /// Protected, so instances come from FromResponse or from a derived class.
        /// </summary>
        protected StatusCodeException(string reqeustURL, HttpStatusCode statusCode, string message)
            : base(message)
        {
            StatusCode = statusCode;
            RequestURL = reqeustURL;
        }

        /// <summary>
        /// Uses the response body as the message. If the content is null, or reading it throws, the
        /// message stays null and becomes "Service error". The URL is taken from the request that
        /// produced the response.
        /// </summary>
        internal static async Task<StatusCodeException> FromResponse(HttpResponseMessage response)
        {
            string message = null;
            try
            {
                if (response.Content != null)
                {
                    message = await response.Content.ReadAsStringAsync();
                }
            }
            catch
            {
                // Ignore
            }
            return new StatusCodeException(response.RequestMessage.RequestUri.ToString(), response.StatusCode, message ?? "Service error");
        }
    }
}
