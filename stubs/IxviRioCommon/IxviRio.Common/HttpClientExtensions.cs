// Stands in for the IxviRio common library: adds product and comment entries to a client's User-Agent header.
using System.Net.Http;
using System.Net.Http.Headers;

namespace IxviRio.Common
{
    public static class HttpClientExtensions
    {
        public static void SetUserAgentHeader(this HttpClient client, string productName, string productVersion)
        {
            client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue(productName, productVersion));
        }

        public static void SetUserAgentHeader(this HttpClient client, string comment)
        {
            client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue(comment));
        }
    }
}
