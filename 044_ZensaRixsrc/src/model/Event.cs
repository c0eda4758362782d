/*
 * Base event shape that goes into the GA4 events array: Name and Params are written to JSON, while
 * Type is left out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZensaRix.src.model
{
    public class Event
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonIgnore]
        public EventType Type { get; set; }

        [JsonProperty("params")]
        public Dictionary<string, string> Params { get; set; }

        /// <summary>
        /// Virtual so GA3Event can return its own flattened key set for a key=value post.
        /// </summary>
        public virtual Dictionary<string, string> GetParams()
        {
            return Params;
        }
    }
}
