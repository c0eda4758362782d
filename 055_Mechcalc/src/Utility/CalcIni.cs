using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Settings file (ini) of the dialogs: one section per form, holding its last position.
    /// </summary>
    internal class CalcIni
    {
        private readonly string _path;

        /// <summary>
        /// Default file lies in the user's roaming application data, under a Mechcalc folder.
        /// </summary>
        public CalcIni()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mechcalc", "Mechcalc.ini"))
        {
        }

        public CalcIni(string path) { _path = path; }

        public bool ExistSection(string section) => Read().ContainsKey(section);

        public void DeleteSection(string section)
        {
            var all = Read();
            // The file is rewritten only when the section was present.
            if (all.Remove(section)) Write(all);
        }

        /// <summary>The stored position, or (-1, -1) when there is none.</summary>
        public Point GetFormPosition(string section)
        {
            // (-1, -1) also when X or Y is missing or not an integer.
            if (!Read().TryGetValue(section, out var keys)) return new Point(-1, -1);
            return keys.TryGetValue("X", out var x) && keys.TryGetValue("Y", out var y) && int.TryParse(x, out var ix) && int.TryParse(y, out var iy)
                ? new Point(ix, iy)
                : new Point(-1, -1);
        }

        public void SetFormPosition(string section, Point position)
        {
            var all = Read();
            // Replaces the whole section, dropping any other keys it held.
            all[section] = new Dictionary<string, string> { ["X"] = position.X.ToString(), ["Y"] = position.Y.ToString() };
            Write(all);
        }

        private Dictionary<string, Dictionary<string, string>> Read()
        {
            // Section and key names compare case-insensitively. A repeated section header replaces
            // the earlier one's keys. Lines before the first header are ignored.
            var res = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(_path)) return res;
            Dictionary<string, string> cur = null;
            foreach (var raw in File.ReadAllLines(_path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    cur = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    res[line.Substring(1, line.Length - 2)] = cur;
                }
                else if (cur != null && line.Contains("="))
                {
                    var i = line.IndexOf('=');
                    // Splits at the first '=', so a value may itself contain '='.
                    cur[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            return res;
        }

        private void Write(Dictionary<string, Dictionary<string, string>> all)
        {
            // The whole file is rewritten from the parsed sections; text that was not parsed is
            // lost.
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllLines(_path, all.SelectMany(s => new[] { $"[{s.Key}]" }.Concat(s.Value.Select(kv => $"{kv.Key}={kv.Value}"))));
        }
    }
}
