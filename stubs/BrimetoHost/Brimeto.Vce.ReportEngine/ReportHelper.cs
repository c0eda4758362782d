// Stand-in for Brimeto.Vce.ReportEngine.ReportHelper of the host application's SDK: reads the tables of the job a raw data block was imported from. Here the tables are kept with the block (Tables, Labels): a query names a table after FROM (or is asked of the reduction or field-book table) and selects rows by COLUMN = 'value' conditions joined by AND.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.ReportEngine
{
    public class ReportHelper
    {
        private static readonly ConditionalWeakTable<RawDataBlock, ReportHelper> helpers = new ConditionalWeakTable<RawDataBlock, ReportHelper>();

        /// <summary>The job's tables by name: rows of values by column.</summary>
        public Dictionary<string, List<Dictionary<string, string>>> Tables { get; } = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The job's labels (record descriptions) by record serial number (0: the job's own).</summary>
        public Dictionary<uint, string> Labels { get; } = new Dictionary<uint, string>();

        /// <summary>The helper of the block's job; null when the block holds no job tables.</summary>
        public static ReportHelper CreateReportHelper(RawDataBlock block) => helpers.TryGetValue(block, out var helper) ? helper : null;

        /// <summary>The helper of the block's job, made when the block has none.</summary>
        public static ReportHelper ProvideReportHelper(RawDataBlock block) => helpers.GetValue(block, b => new ReportHelper());

        /// <summary>The labels of the block's job (empty when it has none).</summary>
        public static Dictionary<uint, string> GetRawDataDictionary(RawDataBlock block)
            => helpers.TryGetValue(block, out var helper) ? new Dictionary<uint, string>(helper.Labels) : new Dictionary<uint, string>();

        public string[] QueryReductionPointData(string query, string[] columns) => QueryFirst("REDUCTION", query, columns);

        public string[] QueryFieldBookData(string query, string[] columns) => QueryFirst("FIELDBOOK", query, columns);

        /// <summary>The columns of every row of the table.</summary>
        public IEnumerable<string[]> QueryAllRawData(string table, string[] columns)
            => Rows(table).Select(row => columns.Select(c => row.TryGetValue(c, out var v) ? v : string.Empty).ToArray()).ToList();

        private IEnumerable<Dictionary<string, string>> Rows(string table) => Tables.TryGetValue(table, out var rows) ? rows : Enumerable.Empty<Dictionary<string, string>>();

        private string[] QueryFirst(string table, string query, string[] columns)
        {
            var conditions = Regex.Matches(query, @"(\w+)\s*=\s*'((?:[^']|'')*)'").Cast<Match>()
                .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value.Replace("''", "'"))).ToList();
            var row = Rows(table).FirstOrDefault(r => conditions.All(c => r.TryGetValue(c.Key, out var v) && v == c.Value));
            return columns.Select(c => row != null && row.TryGetValue(c, out var v) ? v : string.Empty).ToArray();
        }
    }
}
