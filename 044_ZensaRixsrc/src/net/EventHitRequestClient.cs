/*
 * Posts analytics hits over one HttpClient per instance, either as a key=value body or as a JSON
 * body. Both Post methods catch every exception and return false. They return true whenever the
 * request completes without throwing, whatever status the server sends back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ZensaRix.src.net
{
    public class EventHitRequestClient
    {
        private readonly HttpClient client;

        public EventHitRequestClient()
        {
            client = HttpClientFactory.CreateClient();
        }


        private string BuildQueryString(Dictionary<string, string> Parms)
        {
            if (Parms.Count > 0)
            {
                // Keys and values are joined as they stand; for {v:1, t:event} this gives
                // "v=1&t=event".
                return string.Join("&", Parms.Select(p => $"{p.Key}={p.Value}"));
            }

            return string.Empty;
        }

        public async Task<bool> Post(string resource, Dictionary<string, string> param)
        {
            try
            {
                // No encoding or media type is given here, so the body goes out as UTF-8
                // text/plain.
                StringContent content = new StringContent(BuildQueryString(param));
                // A relative resource is resolved against the client's base address.
                await client.PostAsync(resource, content);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public async Task<bool> Post(string jsonBody, string URL)
        {
            try
            {
                StringContent content = new StringContent(jsonBody,Encoding.UTF8, "application/json");
                await client.PostAsync(URL, content);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
