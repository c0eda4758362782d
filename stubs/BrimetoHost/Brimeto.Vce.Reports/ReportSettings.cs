// Stand-in for Brimeto.Vce.Reports.ReportSettings of the host application's SDK: a report's settings, values kept by key.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brimeto.Vce.Reports
{
    public class ReportSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.Ordinal);

        public bool IsMemberDefined(string key) => values.ContainsKey(key);

        /// <summary>Sets the value of the key (added or replaced).</summary>
        public void Add(string key, object value) => values[key] = value;

        public object this[string key]
        {
            get => values[key];
            set => values[key] = value;
        }

        public double GetDouble(string key) => Convert.ToDouble(values[key], CultureInfo.InvariantCulture);

        public int GetInt32(string key) => Convert.ToInt32(values[key], CultureInfo.InvariantCulture);

        public bool GetBoolean(string key) => Convert.ToBoolean(values[key], CultureInfo.InvariantCulture);
    }
}
