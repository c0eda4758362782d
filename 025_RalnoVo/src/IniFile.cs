using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RalnoVo
{
    /// <summary>
    /// INIファイルの読み書き。読んだ内容をキャッシュし、WriteCache でファイルへ書き戻す。
    /// </summary>
    public class IniFile
    {
        private readonly string _path;
        private readonly Encoding _encoding;
        /// <summary>
        /// A list keeps sections in file order. Section names and keys compare case-insensitively.
        /// </summary>
        private List<KeyValuePair<string, Dictionary<string, string>>> _sections;

        /// <summary>
        /// UTF-8 without BOM, for both reading and writing.
        /// </summary>
        public IniFile(string path) : this(path, new UTF8Encoding(false))
        {
        }

        public IniFile(string path, Encoding encoding)
        {
            _path = path;
            _encoding = encoding;
            UpdateIni();
        }

        /// <summary>
        /// ファイルを読み直す(ファイルがなければ空)
        /// </summary>
        public void UpdateIni()
        {
            // Any unsaved values in the cache are discarded.
            _sections = new List<KeyValuePair<string, Dictionary<string, string>>>();
            if (!File.Exists(_path))
            {
                return;
            }
            Dictionary<string, string> current = null;
            foreach (var raw in File.ReadAllLines(_path, _encoding))
            {
                var line = raw.Trim();
                // Blank lines and ";" comments are skipped and are not written back by WriteCache.
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A repeated header merges into the earlier section of that name.
                    current = Section(line.Substring(1, line.Length - 2).Trim(), true);
                    continue;
                }
                var eq = line.IndexOf('=');
                // Lines before any section, with no "=", or starting with "=" are dropped. A later
                // duplicate key wins, and "a=b=c" gives key "a" with value "b=c".
                if (current != null && eq > 0)
                {
                    current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        private Dictionary<string, string> Section(string name, bool create)
        {
            var found = _sections.FirstOrDefault(s => s.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
            // With no match, FirstOrDefault yields a default pair whose Value is null.
            if (found.Value != null || !create)
            {
                return found.Value;
            }
            var section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            _sections.Add(new KeyValuePair<string, Dictionary<string, string>>(name, section));
            return section;
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            var s = Section(section, false);
            // A missing section or key gives defaultValue, but an empty value is returned as "".
            return s != null && s.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// 整数の値。無いか整数でなければ defaultValue。
        /// </summary>
        public int GetValue(string section, string key, int defaultValue)
        {
            // "1.5" or an empty value gives defaultValue. Surrounding spaces were already trimmed
            // at read.
            return int.TryParse(GetValue(section, key, string.Empty), out int value) ? value : defaultValue;
        }

        /// <summary>
        /// キャッシュに値を設定する。allowOverwrite が false なら既存の値は変えない。
        /// </summary>
        public void SetValue(string section, string key, string value, bool allowOverwrite)
        {
            // Only the cache changes; WriteCache writes the file. The section is created even when
            // the value is not set.
            var s = Section(section, true);
            if (!allowOverwrite && s.ContainsKey(key))
            {
                return;
            }
            s[key] = value ?? string.Empty;
        }

        public Dictionary<string, string> GetSection(string section)
        {
            var s = Section(section, false);
            // Returns a copy, so edits do not reach the cache. The copy uses the default comparer,
            // which makes its keys case-sensitive.
            return s == null ? new Dictionary<string, string>() : new Dictionary<string, string>(s);
        }

        /// <summary>
        /// セクションの中身を置き換えてファイルへ書く
        /// </summary>
        public void WriteSection(string section, IEnumerable<KeyValuePair<string, string>> values)
        {
            var s = Section(section, true);
            // Keys not in values are removed. The whole file is then rewritten, every section
            // included.
            s.Clear();
            foreach (var pair in values)
            {
                s[pair.Key] = pair.Value;
            }
            WriteCache();
        }

        public void WriteCache()
        {
            var dir = Path.GetDirectoryName(_path);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            var sb = new StringBuilder();
            foreach (var section in _sections)
            {
                sb.Append('[').Append(section.Key).Append("]\r\n");
                foreach (var pair in section.Value)
                {
                    sb.Append(pair.Key).Append('=').Append(pair.Value).Append("\r\n");
                }
            }
            // The file is rebuilt from the cache with CRLF line ends. The comments and blank lines
            // of the old file are lost.
            File.WriteAllText(_path, sb.ToString(), _encoding);
        }
    }
}
