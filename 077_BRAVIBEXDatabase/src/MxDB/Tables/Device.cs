/*
 * Entity for a device row, holding its group, signature, name, version and extra information;
 * ToLongString returns the whole object serialized as JSON.
 */
using Newtonsoft.Json;
using System;

namespace BRAVIBEX.Database.MxDB.Tables
{
    public class Device : DBTableObject<Int64>
    {
        public virtual DeviceGroup DeviceGroup { get; set; }
        public string Signature { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string AdditionalInformation { get; set; }

        public override string ToLongString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
