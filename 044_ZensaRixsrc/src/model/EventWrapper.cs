/*
 * Top-level JSON body of a GA4 Measurement Protocol post, mapping each property to its snake_case
 * field name.
 */
using Newtonsoft.Json;

namespace ZensaRix.src.model
{
    public class EventWrapper
    {
        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [JsonProperty("timestamp_micros")]
        public string TimestampMicros { get; set; }

        [JsonProperty("non_personalized_ads")]
        public bool NonPersonalizedAds { get; set; }

        /// <summary>
        /// The GA4 data source always puts exactly one event here.
        /// </summary>
        [JsonProperty("events")]
        public Event[] Events { get; set; }
    }
}
