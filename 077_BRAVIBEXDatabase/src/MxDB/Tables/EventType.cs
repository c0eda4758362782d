/*
 * Entity for a named event type; ToLongString returns the object serialized as JSON.
 */
using Newtonsoft.Json;
using System;

namespace BRAVIBEX.Database.MxDB.Tables
{
    public class EventType : DBTableObject<Int64>
    {
        public string Name { get; set; }

        public override string ToLongString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
