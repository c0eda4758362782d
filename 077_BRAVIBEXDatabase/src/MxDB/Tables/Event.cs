/*
 * Entity for a timestamped event from a device, with a type and a text payload; ToLongString
 * returns the object serialized as JSON.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRAVIBEX.Database.MxDB.Tables
{
    public class Event : DBTableObject<Int64>
    {
        public virtual Device Device { get; set; }
        public virtual EventType Type { get; set; }
        public DateTime Timestamp { get; set; }
        public String Data { get; set; }

        /// <summary>
        /// IsValid is neither stored in the database nor serialized, and starts true on every new
        /// instance.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public bool IsValid { get; set; }
        public Event()
        {
            IsValid = true;
        }

        public override string ToLongString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
