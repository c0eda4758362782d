// Stand-in for the Delphi for .NET runtime (Borland.Vcl, IniFiles unit): a Windows .ini file, read when opened and written on each change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
    public class TIniFile : IDisposable
    {
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public TIniFile(string fileName)
        {
            FileName = fileName;
            if (File.Exists(Units.SysUtils.LocalPath(fileName))) Load();
        }

        public string FileName { get; private set; }

        private void Load()
        {
            List<KeyValuePair<string, string>> current = null;
            foreach (string raw in File.ReadAllLines(Units.SysUtils.LocalPath(FileName), Encoding.Default))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';') continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    current = Section(line.Substring(1, line.Length - 2), true);
                    continue;
                }
                if (current == null) continue;
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                current.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
        }

        /// <summary>
        /// Each write rewrites the whole file from the parsed sections, so comments and lines
        /// outside any section are dropped. Delphi's TIniFile writes through the Windows profile
        /// functions, which keep the rest of the file.
        /// </summary>
        private void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var s in sections)
            {
                sb.Append('[').Append(s.Key).Append("]\r\n");
                foreach (var kv in s.Value) sb.Append(kv.Key).Append('=').Append(kv.Value).Append("\r\n");
                sb.Append("\r\n");
            }
            File.WriteAllText(Units.SysUtils.LocalPath(FileName), sb.ToString(), Encoding.Default);
        }

        private List<KeyValuePair<string, string>> Section(string name, bool create)
        {
            foreach (var s in sections)
                if (string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase)) return s.Value;
            if (!create) return null;
            var list = new List<KeyValuePair<string, string>>();
            sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, list));
            return list;
        }

        public string ReadString(string section, string ident, string defaultValue)
        {
            var s = Section(section, false);
            if (s != null)
                foreach (var kv in s)
                    if (string.Equals(kv.Key, ident, StringComparison.OrdinalIgnoreCase)) return kv.Value;
            return defaultValue;
        }

        public void WriteString(string section, string ident, string value)
        {
            var s = Section(section, true);
            int i = s.FindIndex(kv => string.Equals(kv.Key, ident, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) s[i] = new KeyValuePair<string, string>(s[i].Key, value);
            else s.Add(new KeyValuePair<string, string>(ident, value));
            Save();
        }

        public int ReadInteger(string section, string ident, int defaultValue)
        {
            return Units.SysUtils.StrToIntDef(ReadString(section, ident, string.Empty), defaultValue);
        }

        public void WriteInteger(string section, string ident, int value) { WriteString(section, ident, value.ToString()); }

        public bool ReadBool(string section, string ident, bool defaultValue)
        {
            return ReadInteger(section, ident, defaultValue ? 1 : 0) != 0;
        }

        public void WriteBool(string section, string ident, bool value) { WriteString(section, ident, value ? "1" : "0"); }

        public bool SectionExists(string section) { return Section(section, false) != null; }

        public bool ValueExists(string section, string ident)
        {
            var s = Section(section, false);
            return s != null && s.Exists(kv => string.Equals(kv.Key, ident, StringComparison.OrdinalIgnoreCase));
        }

        public void Dispose() { }

        public void Free() { }
    }
}
