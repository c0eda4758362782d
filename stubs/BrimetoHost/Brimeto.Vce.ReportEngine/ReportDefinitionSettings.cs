// Stand-in for the host application's stored report settings (what Brimeto.Vce.Interfaces.Report.IReportDefinition gives a report): values kept by key, saved as they are set.
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.ReportEngine
{
    public class ReportDefinitionSettings : IReportDefinition
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>How many times the settings were saved.</summary>
        public int SaveCount { get; private set; }

        private T Get<T>(string key, T defaultValue)
            => values.TryGetValue(key, out var value) && value != null ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;

        public bool GetBool(string key, bool defaultValue) => Get(key, defaultValue);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public void SetValue(string key, object value) => values[key] = value;
        public void SaveSettings() => SaveCount++;
        public string Name { get; set; }
        public Guid ReportGuid { get; set; }
        public bool IsCustomerReport { get; set; }
        public string ActiveLayoutFile { get; set; }

        /// <summary>Sets the layout file and makes its format the active one.</summary>
        public void SetActiveLayoutFile(ReportFormat format, string file)
        {
            ActiveLayoutFile = file;
            ActiveLayoutFormat = format;
        }

        public string XmlLayoutDefinitionFile { get; set; }
        public string XmlFormatterFile { get; set; }
        public ReportDefinitionSettings() { }

        /// <summary>A copy of another definition's report, name, layout and (for stored settings) values.</summary>
        protected ReportDefinitionSettings(IReportDefinition other)
        {
            if (other == null) return;
            Name = other.Name;
            ReportGuid = other.ReportGuid;
            IsCustomerReport = other.IsCustomerReport;
            ActiveLayoutFile = other.ActiveLayoutFile;
            ActiveLayoutFormat = other.ActiveLayoutFormat;
            if (other is ReportDefinitionSettings settings)
                foreach (var value in settings.values) values[value.Key] = value.Value;
        }

        /// <summary>The format the report is rendered in.</summary>
        public ReportFormat ActiveLayoutFormat { get; set; }

        public bool PlaceOnMenu { get; set; }

        /// <summary>The key qualified by the report's id: "{id}:{key}".</summary>
        public string FindQualifyKey(string key) => ReportGuid.ToString("B") + ":" + key;
    }
}
