// Stand-in for LumenWorks' CSV reader (not served): a small working reader with the members the
// parts call: a header row, records split on one delimiter, double-quoted fields, lookup by column name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader _reader;
        private readonly bool _hasHeaders;
        private readonly char _delimiter;
        private string[] _headers;
        private string[] _fields;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            _reader = reader ?? throw new ArgumentNullException(nameof(reader));
            _hasHeaders = hasHeaders;
            _delimiter = delimiter;
        }

        public string[] GetFieldHeaders()
        {
            if (_headers == null)
            {
                _headers = _hasHeaders ? ReadFields() ?? new string[0] : new string[0];
            }
            return _headers;
        }

        public bool ReadNextRecord()
        {
            GetFieldHeaders();
            string[] fields;
            do
            {
                fields = ReadFields();
            } while (fields != null && fields.Length == 1 && fields[0].Length == 0);
            // A record's field count is not checked against the headers here; LumenWorks raises a
            // parse error on missing fields.
            _fields = fields;
            return fields != null;
        }

        public string this[string field]
        {
            get
            {
                var index = Array.IndexOf(GetFieldHeaders(), field);
                if (index < 0)
                    throw new ArgumentException($"'{field}' field header not found.", nameof(field));
                return this[index];
            }
        }

        public string this[int field]
        {
            get
            {
                if (_fields == null)
                    throw new InvalidOperationException("No current record.");
                if (field < 0 || field >= _fields.Length)
                    throw new ArgumentOutOfRangeException(nameof(field));
                return _fields[field];
            }
        }

        private string[] ReadFields()
        {
            var line = _reader.ReadLine();
            if (line == null)
                return null;
            var fields = new List<string>();
            var current = new StringBuilder();
            var quoted = false;
            for (var i = 0; ; i++)
            {
                if (i == line.Length)
                {
                    if (!quoted)
                        break;
                    var next = _reader.ReadLine();
                    if (next == null)
                        break;
                    current.Append('\n');
                    line = next;
                    i = -1;
                    continue;
                }
                var c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { current.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else current.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == _delimiter) { fields.Add(current.ToString().Trim()); current.Clear(); }
                else current.Append(c);
            }
            fields.Add(current.ToString().Trim());
            return fields.ToArray();
        }

        public void Dispose() => _reader.Dispose();
    }
}
