using Newtonsoft.Json;
using System;

namespace BRAVIBEX.Database.MxDB.Tables
{
    public class File : DBTableObject<Int64>
    {
        /// <summary>
        /// Dumps the whole row as JSON with Json.NET's default settings.
        /// </summary>
        public override string ToLongString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
