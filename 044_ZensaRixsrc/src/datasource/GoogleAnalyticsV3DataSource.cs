/*
 * Sends GA3-style events as a key=value body to the collect path, after filling in the tracking id
 * and a client id. Any event that is not a GA3Event is ignored.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZensaRix.src.helpers;
using ZensaRix.src.model;
using ZensaRix.src.net;

namespace ZensaRix.src.datasource
{
    public class GoogleAnalyticsV3DataSource : IAnalyticsDataSource
    {
        private readonly EventHitRequestClient client = new EventHitRequestClient();

        /// <summary>
        /// Generated once per instance and used whenever the caller passes no client id.
        /// </summary>
        private readonly Guid clientId = Guid.NewGuid();

        public void InitDataSource()
        {
        }

        public void SendEvent(Event tcEvent, string clientID)
        {
            if (tcEvent is GA3Event)
            {
                // set fields
                var gA3Event = (GA3Event)tcEvent;
                gA3Event.TrackingID = GAEndpoints.TrackingID;
                gA3Event.ClientID = clientID ?? clientId.ToString();

                var eventAsJson = JsonConvert.SerializeObject(tcEvent);

                // Started without being awaited, so SendEvent returns at once and the bool from
                // Post is never observed.
                var task = Task.Run(() => client.Post(GAEndpoints.Collect, gA3Event.GetParams()));
            }
        }
    }
}
