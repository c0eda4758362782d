using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.ExternalService.API.Client
{
    public partial class BrimetoExternalServiceClient
    {
        /// <summary>
        /// One client serves every instance and shares its connection pool. Changing its headers,
        /// Timeout or BaseAddress would affect all of them.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// If no part implements these partial methods, calls to them are removed at compile time.
        /// </summary>
        partial void PrepareRequest(HttpRequestMessage request, StringBuilder urlBuilder);

        partial void ProcessResponse(HttpResponseMessage response);

        /// <summary>
        /// No BaseAddress is set on httpClient. An override that skips this leaves the request
        /// without a URI, and SendAsync then throws.
        /// </summary>
        protected virtual void PrepareRequest(HttpRequestMessage request, Uri uri)
        {
            request.RequestUri = uri;
        }

        /// <summary>
        /// Sends the request; the response body, expected as <typeparamref name="T"/>, is read by the caller.
        /// </summary>
        protected virtual Task<HttpResponseMessage> SendRequestAsync<T>(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Completes once the headers arrive. The body is read later, outside the client's
            // Timeout, and the response must be disposed to free the connection.
            return httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        }
    }
}
