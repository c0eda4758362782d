/*
 * Shared status check for both handlers: a 200–299 status returns quietly, and any other awaits an
 * exception built from the response and throws it.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace FenraLor.ScandataServices.Sdk
{
    internal abstract class HttpHelper
    {
        internal static async Task EnsureSuccessfulHttpResponses(HttpRequestMessage request, HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                throw await StatusCodeException.FromResponse(response);
            }
        }
    }
}
