// Stand-in for Brimeto.DiskIO.OptionsManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brimeto.DiskIO
{
    /// <summary>The host's user options, kept in memory for the session.</summary>
    public static class OptionsManager
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string name, int defaultValue) => values.TryGetValue(name ?? string.Empty, out var v) ? Convert.ToInt32(v, CultureInfo.InvariantCulture) : defaultValue;
        public static double GetDouble(string name, double defaultValue) => values.TryGetValue(name ?? string.Empty, out var v) ? Convert.ToDouble(v, CultureInfo.InvariantCulture) : defaultValue;
        public static double GetDouble(string name) => GetDouble(name, default(double));
        public static object GetObject(string name, object defaultValue) => values.TryGetValue(name ?? string.Empty, out var v) ? v : defaultValue;
        public static bool GetBool(string name, bool defaultValue) => values.TryGetValue(name ?? string.Empty, out var v) ? Convert.ToBoolean(v, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string name) => values.TryGetValue(name ?? string.Empty, out var v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
        public static void SetValue(string name, object value) => values[name ?? string.Empty] = value;

        public static string GetString(string name, string defaultValue) => values.TryGetValue(name ?? string.Empty, out var v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : defaultValue;
        /// <summary>Keeps a value under a key of a group (the group's name and the key, joined by a dot).</summary>
        public static void SetValue(string group, string name, object value) => SetValue(group + "." + name, value);
            /// <summary>How many times the options were saved (the stand-in keeps them in memory).</summary>
        public static int SaveCount { get; private set; }

        public static void SaveOptions() => SaveCount++;
    
        public static uint GetUint(string name, uint defaultValue) => values.TryGetValue(name ?? string.Empty, out var v) ? Convert.ToUInt32(v, CultureInfo.InvariantCulture) : defaultValue;

        public static int GetInt(string name) => GetInt(name, default(int));

        /// <summary>Raised when an option's value changes.</summary>
        public static event OptionsEventHandler OptionValueChanged;

        /// <summary>The option's value as a flag (the default when it has none), called with the default named defValue.</summary>
        public static bool GetBool(string name, bool? defValue) => GetBool(name, defValue ?? false);
    }
}
