/*
 * Wraps a single event in the GA4 Measurement Protocol envelope, serializes it to JSON and posts
 * it to the collect path. The measurement id and API secret travel as query parameters. Null
 * events are skipped.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZensaRix.src.helpers;
using ZensaRix.src.model;
using ZensaRix.src.net;

namespace ZensaRix.src.datasource
{
    public class GoogleAnalyticsV4DataSource : IAnalyticsDataSource
    {
        private readonly EventHitRequestClient client = new EventHitRequestClient();

        public void InitDataSource()
        {
        }

        public void SendEvent(Event tcEvent, string clientID)
        {
            if (tcEvent != null)
            {
                EventWrapper wrapper = new EventWrapper()
                {
                    Events = new[] { tcEvent },
                    ClientId = clientID ?? Environment.MachineName,
                    NonPersonalizedAds = false
                };

                var eventAsJson = JsonConvert.SerializeObject(wrapper);
                var requestUri = string.Format(GAEndpoints.CollectGA4, GAEndpoints.MeasurementID, GAEndpoints.ApiKey);
                // Both arguments are strings, so this resolves to the JSON overload of Post; the
                // task is neither awaited nor checked.
                var task = Task.Run(() => client.Post(eventAsJson, requestUri));
            }
        }
    }
}
