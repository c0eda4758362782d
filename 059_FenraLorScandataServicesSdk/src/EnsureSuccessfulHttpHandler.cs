/*
 * Passes each request on, then throws the exception built by StatusCodeException.FromResponse
 * whenever the status falls outside 200–299, so callers only see successful responses.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace FenraLor.ScandataServices.Sdk
{
    internal class EnsureSuccessfulHttpHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);

            await HttpHelper.EnsureSuccessfulHttpResponses(request, response);
            return response;
        }
    }
}
