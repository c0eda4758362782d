/*
 * Applies the same status check as EnsureSuccessfulHttpHandler, but after a Polly policy run.
 * base.SendAsync lets the policy retry failing responses, and only the response left once the
 * policy finishes is checked and may throw.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Http;
using Polly;

namespace FenraLor.ScandataServices.Sdk
{
    internal class EnsureSuccessfulHttpPolicyHandler : PolicyHttpMessageHandler
    {
        public EnsureSuccessfulHttpPolicyHandler(IAsyncPolicy<HttpResponseMessage> policy) : base(policy)
        {

        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);

            await HttpHelper.EnsureSuccessfulHttpResponses(request, response);
            return response;
        }
    }
}
