/*
 * Entity for a named device group; ToLongString returns the object serialized as JSON.
 */
using Newtonsoft.Json;
using System;

namespace BRAVIBEX.Database.MxDB.Tables
{
    public class DeviceGroup : DBTableObject<Int64>
    {
        public string Name { get; set; }

        public override string ToLongString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
