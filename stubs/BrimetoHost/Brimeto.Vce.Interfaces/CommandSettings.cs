// Stand-in for the host application's command settings store (what Brimeto.Vce.Interfaces.ICommandSettings gives): values kept in memory by key for the session.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brimeto.Vce.Interfaces
{
    public class CommandSettings : ICommandSettings
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        private T Get<T>(string key, T defaultValue, Func<string, T> parse)
            => values.TryGetValue(key, out var text) ? parse(text) : defaultValue;

        public int GetInt32(string key, int defaultValue) => Get(key, defaultValue, t => int.Parse(t, CultureInfo.InvariantCulture));
        public uint GetUInt32(string key, uint defaultValue) => Get(key, defaultValue, t => uint.Parse(t, CultureInfo.InvariantCulture));
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue, t => double.Parse(t, CultureInfo.InvariantCulture));
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue, bool.Parse);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue, t => t);
        public void SetInt32(string key, int value) => values[key] = value.ToString(CultureInfo.InvariantCulture);
        public void SetUInt32(string key, uint value) => values[key] = value.ToString(CultureInfo.InvariantCulture);
        public void SetDouble(string key, double value) => values[key] = value.ToString("R", CultureInfo.InvariantCulture);
        public void SetBoolean(string key, bool value) => values[key] = value.ToString();
        public void SetString(string key, string value) => values[key] = value;
    }
}
