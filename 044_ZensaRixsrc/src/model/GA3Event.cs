/*
 * Event variant for the older hit format. GetParams flattens it into short GA3 keys: version, hit
 * type, tracking id, client id, a category taken from Type's name, action and label.
 */
using System.Collections.Generic;
using System.Net.Http;
using ZensaRix.src.helpers;
using ZensaRix.src.net;

namespace ZensaRix.src.model
{
    public class GA3Event : Event
    {
        public int version = 1;
        
        public string TrackingID { get; set; }
        public string ClientID { get; set; }
        public string EventAction { get; set; }
        public string EventLabel { get; set; }
        public string EventValue { get; set; }

        public override Dictionary<string, string> GetParams()
        {
            // A null action or label still yields its key, and when it is joined into a body it
            // becomes an empty value; with Type INIT and action "start" the body holds
            // "ec=INIT&ea=start&el=".
            var parameters = new Dictionary<string, string>
            {
                { "v", "1" },
                { "t", "event" },
                { "tid", TrackingID },
                { "cid", ClientID },
                { "ec", Type.ToString() },
                { "ea", EventAction },
                { "el", EventLabel },
            };
            // "ev" must be an integer, so it is sent only when a value is set.
            if (!string.IsNullOrEmpty(EventValue)) parameters.Add("ev", EventValue);
            return parameters;
        }
    }
}
