using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.DBManager
{
    /// <summary>
    /// 帳票データ: what a report block placed on a page lists — its kind, the locations and tags
    /// it was made for, whether options are included, the form file, the pages it covers, and
    /// which drawing objects sit on which row. Kept in the block's extended data and in the
    /// project DB's report table (one row per block).
    /// </summary>
    public class ReportXData
    {
        /// <summary>
        /// The XData application name. IsReportBlock and FromObjectId find report blocks only by
        /// data under this name.
        /// </summary>
        public const string AppName = "EVNETO_REPORT";

        private readonly List<ReportRowHandle> _symbols = new List<ReportRowHandle>();
        private readonly List<string> _locations = new List<string>();
        private readonly List<string> _tags = new List<string>();
        private readonly List<long> _pages = new List<long>();

        /// <summary>
        /// Used only by Parse, which sets the fields itself.
        /// </summary>
        private ReportXData()
        {
        }

        /// <summary>
        /// Null lists become empty. The handle's page id is taken from the block's own database.
        /// </summary>
        public ReportXData(ObjectId blockRefId, OutputInfo condition, IEnumerable<ReportRowHandle> rowHandles, IEnumerable<long> pageIds, int number, int index)
        {
            ReportHandle = new EVNETOObjId(ProjectUtility.GetPageNodeId(blockRefId.Database), blockRefId);
            Category = condition.TypeCategory;
            FilePath = condition.FormPath ?? string.Empty;
            IncOptions = condition.IncludeOptions;
            _locations.AddRange(condition.Locations ?? new List<string>());
            _tags.AddRange(condition.Tags ?? new List<string>());
            _symbols.AddRange(rowHandles ?? Enumerable.Empty<ReportRowHandle>());
            _pages.AddRange(pageIds ?? Enumerable.Empty<long>());
            Number = number;
            Index = index;
        }

        /// <summary>The report block.</summary>
        public EVNETOObjId ReportHandle { get; private set; }

        public SheetAttribute.Category Category { get; private set; }
        public string FilePath { get; private set; } = string.Empty;
        public bool IncOptions { get; private set; }
        public int Number { get; set; }
        public int Index { get; set; }

        public IEnumerable<ReportRowHandle> Symbols => _symbols;
        public IEnumerable<string> Locations => _locations;
        public IEnumerable<string> Tags => _tags;
        public IEnumerable<long> Pages => _pages;

        public bool IsValid => ReportHandle != null && ReportHandle.IsValid;

        public bool HasSymbol(EVNETOObjId id)
        {
            // Matches by handle through IsSameHandle.
            return _symbols.Any(s => s.Id.IsSameHandle(id));
        }

        public void ClearSymbols()
        {
            _symbols.Clear();
        }

        public void AddSymbol(EVNETOObjId id, int rowIndex)
        {
            _symbols.Add(new ReportRowHandle(id, rowIndex));
        }

        public void RemoveLocation(string location)
        {
            // Removes every equal entry, compared case-sensitively.
            _locations.RemoveAll(l => l == location);
        }

        /// <summary>
        /// Whether the changed object belongs in this report: its location and tag must be among
        /// those the report was made for (an empty list takes any).
        /// </summary>
        internal bool IsMatchCondition(ChangedSymbol sym)
        {
            // A null location or tag compares as empty. An object without one matches only a
            // report that takes any, or one that lists an empty entry.
            bool locationOk = !_locations.Any() || _locations.Contains(sym.Location ?? string.Empty);
            bool tagOk = !_tags.Any() || _tags.Contains(sym.Tag ?? string.Empty);
            return locationOk && tagOk;
        }

        /// <summary>True when the object is a report block.</summary>
        public static bool IsReportBlock(ObjectId id)
        {
            if (!id.IsValid || id.IsErased)
            {
                return false;
            }
            var obj = id.GetObject(OpenMode.ForRead);
            return obj is BlockReference && obj.GetXDataForApplication(AppName) != null;
        }

        /// <summary>The report data of the block, or null when it is not a report block.</summary>
        public static ReportXData FromObjectId(ObjectId id)
        {
            if (!IsReportBlock(id))
            {
                return null;
            }
            var rb = id.GetObject(OpenMode.ForRead).GetXDataForApplication(AppName);
            // Drops the application-name entry and reads each value as text, with null becoming
            // empty. The order is the one ToResultBuffer writes.
            var values = rb.AsArray().Where(v => v.TypeCode != (int)DxfCode.ExtendedDataRegAppName).Select(v => v.Value?.ToString() ?? string.Empty).ToArray();
            // Fewer than the eight base values: treated as not report data.
            if (values.Length < 8)
            {
                return null;
            }
            var data = Parse(values[0], values[1], values[2], values[3], values[4], values[5], values[6], values[7]);
            data.ReportHandle = new EVNETOObjId(ProjectUtility.GetPageNodeId(id.Database), id);
            // With only 8 or 9 values, Number and Index stay 0. int.Parse throws on text that is
            // not a number.
            if (values.Length >= 10)
            {
                data.Number = int.Parse(values[8]);
                data.Index = int.Parse(values[9]);
            }
            return data;
        }

        /// <summary>The data of a row of the report table.</summary>
        public static ReportXData FromDataRow(DataRow row)
        {
            // The row gives no Number or Index, so both stay 0. The eighth value is passed as
            // empty.
            var data = Parse(
                Misc.GetString(row, ProjectDBDef.DWG_Report.Category),
                Misc.GetString(row, ProjectDBDef.DWG_Report.FilePath),
                Misc.GetString(row, ProjectDBDef.DWG_Report.Locations),
                Misc.GetString(row, ProjectDBDef.DWG_Report.Tags),
                Misc.GetString(row, ProjectDBDef.DWG_Report.Items),
                Misc.GetString(row, ProjectDBDef.DWG_Report.Pages),
                Misc.GetString(row, ProjectDBDef.DWG_Report.IncOption, "0"),
                string.Empty);
            // Built from the row's page id and handle, not from a live ObjectId.
            data.ReportHandle = new EVNETOObjId(Misc.GetLong(row, ProjectDBDef.DWG_Report.PageNodeId), Misc.GetString(row, ProjectDBDef.DWG_Report.Handle));
            return data;
        }

        private static ReportXData Parse(string category, string filePath, string locations, string tags, string items, string pages, string incOption, string unused)
        {
            var data = new ReportXData
            {
                Category = (SheetAttribute.Category)int.Parse(string.IsNullOrEmpty(category) ? "0" : category),
                FilePath = filePath ?? string.Empty,
                IncOptions = incOption == "1" || string.Equals(incOption, "True", StringComparison.OrdinalIgnoreCase),
            };
            data._locations.AddRange(Split(locations));
            data._tags.AddRange(Split(tags));
            data._symbols.AddRange(ReportRowHandle.ParseDBString(items));
            // Each tab-separated entry goes through long.Parse and throws if it is not a number.
            data._pages.AddRange(Split(pages).Select(long.Parse));
            return data;
        }

        private static IEnumerable<string> Split(string text)
        {
            // Lists are tab-joined, so an entry containing a tab comes back as two entries.
            return string.IsNullOrEmpty(text) ? Enumerable.Empty<string>() : text.Split('\t');
        }

        /// <summary>The extended data written to the report block.</summary>
        public ResultBuffer ToResultBuffer(Database db)
        {
            // Registers the application name in the drawing before data under it is written.
            XDataUtility.RegAppName(db, AppName);
            var rb = new ResultBuffer();
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, AppName));
            // The order must match FromObjectId's indexes. The empty eighth value keeps Number and
            // Index at 8 and 9.
            foreach (var value in new[]
            {
                ((int)Category).ToString(), FilePath, string.Join("\t", _locations), string.Join("\t", _tags),
                ReportRowHandle.ToDBString(_symbols), string.Join("\t", _pages), IncOptions ? "1" : "0", string.Empty,
                Number.ToString(), Index.ToString(),
            })
            {
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, value));
            }
            return rb;
        }

        /// <summary>The values of a report table row, in the table's column order.</summary>
        public object[] AsItemArray()
        {
            // Nine values with no Number or Index. IncOptions is written as 1/0 and the other
            // lists tab-joined, in the report table's column order.
            return new object[]
            {
                ReportHandle.PageNodeId, ReportHandle.Handle, (int)Category, FilePath,
                string.Join("\t", _locations), string.Join("\t", _tags), ReportRowHandle.ToDBString(_symbols),
                string.Join("\t", _pages), IncOptions ? 1 : 0,
            };
        }
    }
}
