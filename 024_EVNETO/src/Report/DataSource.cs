/*
 * Builds report records from catalog option selections and project drawing rows. OptionRecord
 * loads option rows from the catalog database by sequence number, stamps each with the symbol,
 * board or cabinet that owns it, and answers report column tags through GetValue.
 * PageSymbolDataSource joins page symbols with their page and style rows, adds cable records, and
 * hands the result to a callback one (tag, location) group at a time. SeparatorDataSource reads
 * the separator rows of one page, either over a connection it opens and closes itself or over one
 * the caller supplies.
 */
using EVNETO.Catalog;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.Command.Cable;
using EVNETO.PageObject;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EVNETO.Report
{
    /// <summary>
    /// One catalog option row plus the location and handles of its owner. Instances come only from
    /// the static factories or Copy, because the constructor is private.
    /// </summary>
    internal class OptionRecord
    {
        #region 寄付情報 

        /// <summary>
        /// The owner fields are filled by the GetOptionRecords overloads or by GetOptionRecord.
        /// ValuesFromDataRow never touches them.
        /// </summary>
        public string OwnerLocation { get; private set; }
        public long OwnerPageNodeId { get; private set; }
        public string OwnerHandle { get; private set; }
        public string OwnerParentHandle { get; private set; }

        #endregion

        /// <summary>
        /// Set to true when the catalog row's REQUIRED column holds any non-null value. Such a
        /// record is kept even if the user did not select it.
        /// </summary>
        public bool IsNeed { get; private set; }
        public string Group { get; private set; }
        public long ItemId { get; private set; }
        public string Maker { get; private set; }
        public string CatalogNo { get; private set; }
        public string Category { get; private set; }
        public string Spec { get; private set; }
        /// <summary>
        /// Stays 1 unless GetOptionRecords finds an assembly name and replaces it with the catalog
        /// count.
        /// </summary>
        public int Count { get; private set; } = 1;
        /// <summary>
        /// Keys 1 to 10 fix which userDefN columns are read and which tags GetValue answers. A key
        /// added here is read by ValuesFromDataRow and returned by GetValue.
        /// </summary>
        private Dictionary<int, string> _userDef = new Dictionary<int, string>()
        {
            { 1 , string.Empty},
            { 2, string.Empty},
            { 3, string.Empty },
            { 4, string.Empty},
            { 5, string.Empty},
            { 6, string.Empty },
            { 7, string.Empty },
            { 8, string.Empty},
            { 9, string.Empty},
            { 10, string.Empty },
        };

        /// <summary>
        /// Keys 1 to 5 map to the SPEC1 to SPEC5 columns in the same way as _userDef.
        /// </summary>
        private Dictionary<int, string> _specSub = new Dictionary<int, string>()
        {
            { 1 , string.Empty},
            { 2, string.Empty},
            { 3, string.Empty },
            { 4, string.Empty},
            { 5, string.Empty},
        };

        private OptionRecord() { }


        /// <summary>
        /// Maps a report column tag to a value. Every comparison ignores case. A tag that matches
        /// nothing gives an empty string, but a matched field can be null, since the fields are
        /// read with null as the fallback.
        /// </summary>
        public string GetValue(string tag)
        {
            string value = string.Empty;
            if (string.Compare(tag, "DeviceType", true) == 0)
            {
                // 機器形番
                value = Category;
            }
            else if (string.Compare(tag, "SizeW", true) == 0)
            {
                // 幅
                value = "-";
            }
            else if (string.Compare(tag, "SizeH", true) == 0)
            {
                // 高さ
                value = "-";
            }
            else if (string.Compare(tag, "SizeD", true) == 0)
            {
                // ピッチまたは奥行き
                value = "-";
            }
            else if (string.Compare(tag, "SizeT", true) == 0)
            {
                // 厚さ
            }
            else if (string.Compare(tag, "TAG", true) == 0)
            {
                // タグ
                value = string.Empty;
            }
            else if (string.Compare(tag, "LOCATION", true) == 0)
            {
                // 場所
                value = OwnerLocation;
            }
            else if (string.Compare(tag, "MAKER", true) == 0)
            {
                // メーカー名
                value = Maker;
            }
            else if (string.Compare(tag, "CATALOGNO", true) == 0)
            {
                // 形番
                value = CatalogNo;
            }
            else if (string.Compare(tag, "CatalogSeqNumber", true) == 0)
            {
                // 内部番号
                value = this.ItemId.ToString();
            }
            else if (string.Compare(tag, "SPEC", true) == 0)
            {
                // 仕様
                value = Spec;
            }
            else if (tag.ToUpper().StartsWith("SPEC".ToUpper()))
            {
                // 仕様種別
                var tagIndex = tag.ToUpper().Replace("SPEC".ToUpper(), "");
                // Exact "SPEC" was handled above, so only suffixed tags arrive here. For example,
                // "spec3" becomes "SPEC3", then "3", and returns _specSub[3]. "SPEC0", "SPEC9" or
                // "SPECX" leave the value empty.
                int index = 0;
                if (int.TryParse(tagIndex, out index))
                {
                    if (_specSub.ContainsKey(index))
                    {
                        value = _specSub[index];
                    }
                }
            }
            else if (tag.ToUpper().StartsWith("userDef".ToUpper()))
            // ユーザー定義
            {
                // Same scheme as SPEC: "userDef10" becomes "USERDEF10", then "10", and returns
                // _userDef[10].
                var tagIndex = tag.ToUpper().Replace("userDef".ToUpper(), "");
                int index = 0;
                if (int.TryParse(tagIndex, out index))
                {
                    if (_userDef.ContainsKey(index))
                    {
                        value = _userDef[index];
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Fills the catalog fields from one option-table row. The row must contain a REQUIRED
        /// column, because the indexer below is used without a fallback.
        /// </summary>
        private void ValuesFromDataRow(DataRow row)
        {
            ItemId = row.GetLong("SEQNUMBER", -1);
            Maker = row.GetString("MAKER", null);
            CatalogNo = row.GetString("CATALOGNO", null);
            Category = row.GetString("Category", null);
            Spec = row.GetString("SPEC", null);

            // UserDef
            foreach (var key in _userDef.Keys.ToArray())
            {
                // The loop runs over a snapshot of the keys, so each dictionary entry can be
                // overwritten while the loop is running.
                _userDef[key] = row.GetString($"userDef{key}", null);
            }

            // SPEC１以下
            foreach (var key in _specSub.Keys.ToArray())
            {
                _specSub[key] = row.GetString($"SPEC{key}", null);
            }

            // IsNeed is never reset to false here, so a record only ever switches from not
            // required to required.
            if(row["REQUIRED"] != DBNull.Value)
            {
                IsNeed = true;
            }
        }

        /// <summary>
        /// Loads the options attached to a page symbol, then stamps every record with the symbol's
        /// location, handle, page node id and parent handle.
        /// </summary>
        public static List<OptionRecord> GetOptionRecords(PageSymbolRecord sym)
        {
            var records = GetOptionRecords(sym.GetOptions());

            records.ForEach(r =>
            {
                r.OwnerLocation = sym.LocationNo;
                r.OwnerHandle = sym.Handle;
                r.OwnerPageNodeId = sym.PageNodeId;
                r.OwnerParentHandle = sym.ParentHandle;
            });

            return records;
        }

        /// <summary>
        /// Same as the symbol overload, but the option selection is parsed from the inner board's
        /// option string.
        /// </summary>
        public static List<OptionRecord> GetOptionRecords(Cabinet.InnerBoard board)
        {
            var records = GetOptionRecords(CatalogItemAttribute.FromString(board.Option));
            records.ForEach(r =>
            {
                r.OwnerLocation = board.Location;
                r.OwnerHandle = board.Handle;
                r.OwnerPageNodeId = board.PageNodeId;
                r.OwnerParentHandle = board.ParentHandle;
            });
            return records;
        }

        /// <summary>
        /// Cabinet variant of the board overload. It stamps location, handle and page node id on
        /// each record.
        /// </summary>
        public static List<OptionRecord> GetOptionRecords(Cabinet.CabinetShape cabi)
        {
            var records = GetOptionRecords(CatalogItemAttribute.FromString(cabi.Option));
            records.ForEach(r =>
            {
                r.OwnerLocation = cabi.Location;
                r.OwnerHandle = cabi.Handle;
                r.OwnerPageNodeId = cabi.PageNodeId;
            });
            return records;
        }

        /// <summary>
        /// Core loader shared by the owner-specific overloads. An attribute that is null or has no
        /// items gives an empty list, and no database is opened.
        /// </summary>
        public static List<OptionRecord> GetOptionRecords(CatalogItemAttribute optionAttr)
        {
            var list = new List<OptionRecord>();

            if (optionAttr == null || optionAttr.HasItem == false)
            {
                return list;
            }

            using (EVNETO.Common.SQLite.DBConnectionAdapter conn = new Common.SQLite.DBConnectionAdapter(SystemManager.Instance.CatalogDBPath))
            {
                // Only entries marked true become IN-list keys. For example, OptionItems {10:true,
                // 11:false, 12:true} gives "10,12", which produces WHERE SEQNUMBER IN (10,12).
                var seqNumbers = string.Join(",", optionAttr.OptionItems.Where(o => o.Value == true).Select(o => o.Key.ToString()));
                string sqlStr =
                $"SELECT * FROM {optionAttr.OptionTableName} " +
                $"WHERE SEQNUMBER IN ({seqNumbers})";

                var table = conn.Execute(sqlStr);
                if (table == null || table.Rows.Count == 0)
                {
                    return list;
                }

                // Group must be set before Count is looked up below, because GetCountAt passes it
                // to the catalog. A row is kept when it is required or when its sequence number is
                // selected in OptionItems.
                foreach (System.Data.DataRow row in table.AsEnumerable())
                {
                    var rec = new OptionRecord();
                    rec.Group = optionAttr.Group;
                    rec.ValuesFromDataRow(row);
                    if (rec.IsNeed) list.Add(rec);
                    else if (optionAttr.OptionItems.ContainsKey(rec.ItemId) && optionAttr.OptionItems[rec.ItemId]) list.Add(rec);
                }
            }

            // With no assembly name, every Count stays at its default of 1. Otherwise each
            // record's count is read from the catalog over a second connection.
            if (!string.IsNullOrEmpty(optionAttr.AssemName))
            {
                using (var conn = new DBConnection(SystemManager.Instance.CatalogDBPath, true))
                {
                    // Loops over a copy of the list, so the records can be changed during the
                    // loop.
                    foreach(var r in list.ToList())
                    {
                        var count = r.GetCountAt(optionAttr.AssemName, conn);
                        r.Count = count;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Loads a single option by id. The table name comes from the standard, for example a
        /// Standard of "A" selects from "A_Options". Returns null when no row matches. Count stays
        /// 1.
        /// </summary>
        public static OptionRecord GetOptionRecord(OptionItemId itemId, PageSymbolRecord sym)
        {
            using (EVNETO.Common.SQLite.DBConnectionAdapter conn = new Common.SQLite.DBConnectionAdapter(SystemManager.Instance.CatalogDBPath))
            {
                var tableName = $"{itemId.Standard}_Options";
                string sqlStr =
                $"SELECT * FROM {tableName} " +
                $"WHERE SEQNUMBER = {itemId.ItemId}";

                var table = conn.Execute(sqlStr);
                if (table == null || table.Rows.Count == 0)
                {
                    return null;
                }

                // When several rows share the sequence number, only the first one returned is
                // used.
                var row = table.AsEnumerable().First();
                var rec = new OptionRecord();
                rec.Group = itemId.Standard;
                // A null symbol is allowed; the owner fields then stay unset. Setting them before
                // ValuesFromDataRow is harmless, since that method does not write them.
                if (sym != null)
                {
                    rec.OwnerLocation = sym.LocationNo;
                    rec.OwnerHandle = sym.Handle;
                    rec.OwnerPageNodeId = sym.PageNodeId;
                    rec.OwnerParentHandle = sym.ParentHandle;
                }
                rec.ValuesFromDataRow(row);
                return rec;
            }
        }

        private int GetCountAt(string assembly, DBConnection conn)
        {
            // Relies on Group and ItemId having been set by one of the factories.
            return CatalogManager.GetCount(Group, assembly, true, ItemId, conn);
        }

        /// <summary>
        /// レコードコピー
        /// </summary>
        /// <returns></returns>
        public OptionRecord Copy()
        {
            // Copies every field, and copies the two dictionaries entry by entry. The copy
            // therefore gets its own dictionaries, and editing its user-defined or sub-spec values
            // does not affect the source.
            var thisRecord = this;
            var record = new OptionRecord();
            record.Group = thisRecord.Group;
            record.OwnerLocation = thisRecord.OwnerLocation;
            record.OwnerHandle = thisRecord.OwnerHandle;
            record.OwnerPageNodeId = thisRecord.OwnerPageNodeId;
            record.OwnerParentHandle = thisRecord.OwnerParentHandle;
            record.ItemId = thisRecord.ItemId;
            record.Maker = thisRecord.Maker;
            record.CatalogNo = thisRecord.CatalogNo;
            record.Category = thisRecord.Category;
            record.Spec = thisRecord.Spec;
            record.IsNeed = thisRecord.IsNeed;
            record.Count = thisRecord.Count;

            foreach (var pair in thisRecord._userDef)
            {
                record._userDef[pair.Key] = pair.Value;
            }

            foreach (var pair in thisRecord._specSub)
            {
                record._specSub[pair.Key] = pair.Value;
            }

            return record;
        }
    }

    /// <summary>
    /// ページシンボルデータソース
    /// </summary>
    public class PageSymbolDataSource
    {
        /// <summary>
        /// Used only to open a new connection in ExecuteEachDeviceGroup.
        /// </summary>
        private readonly string _dbPath;
        /// <summary>
        /// Decides whether the Attributes column is selected, and is also passed to each
        /// PageSymbolRecord. Both uses must agree, so the record does not expect a column the query
        /// left out.
        /// </summary>
        private readonly bool _withAllAttributes;

        /// <summary>
        /// 構築子
        /// </summary>
        /// <param name="dbPath">ＤＢパス</param>
        public PageSymbolDataSource(string dbPath, bool withAllAttributes = true)
        {
            this._dbPath = dbPath;
            this._withAllAttributes = withAllAttributes;
        }

        private string CreateSql(IDictionary<ConditionColumn, IEnumerable<object>> cond)
        {
            // Turns the condition map into an SQL fragment for the page symbol table. A null
            // fragment means no extra filter.
            var option = cond.CreateConditionSql($"{ProjectDBDef.TableNames.DWG_PageSymbol}");

            // Inner join of three tables on the page node id, so a symbol whose page has no style
            // page and style type row is left out. LocationNo is qualified with the page symbol
            // table and aliased back to its plain name. Rows are sorted by tag, then location.
            return "SELECT" +
            $" {ProjectDBDef.DWG_PageSymbol.Handle}," +
            $" {ProjectDBDef.DWG_PageSymbol.PageNodeId}," +
            $" {ProjectDBDef.DWG_PageSymbol.Tag}," +
            $" {ProjectDBDef.DWG_PageSymbol.Maker}," +
            $" {ProjectDBDef.DWG_PageSymbol.CatalogNo}," +
            $" {ProjectDBDef.TableNames.DWG_PageSymbol}.{ProjectDBDef.DWG_PageSymbol.LocationNo} as {ProjectDBDef.DWG_PageSymbol.LocationNo}," +
            $" {ProjectDBDef.DWG_PageSymbol.SymbolGroupType}," +
            $" {ProjectDBDef.DWG_PageSymbol.IsParent}," +
            $" {ProjectDBDef.DWG_PageSymbol.IsTerminal}," +
            $" {ProjectDBDef.DWG_PageSymbol.Contact}," +
            $" {ProjectDBDef.DWG_PageSymbol.X}," +
            $" {ProjectDBDef.DWG_PageSymbol.Y}," +
            (_withAllAttributes ? $" {ProjectDBDef.DWG_PageSymbol.Attributes}," : "") +
            $" {ProjectDBDef.CONF_StylePage.SavePath}," +
            $" {ProjectDBDef.CONF_StylePage.PageNo}," +
            $" {ProjectDBDef.CONF_StyleType.NumberOrder}" +
            $" FROM {ProjectDBDef.TableNames.DWG_PageSymbol}, {ProjectDBDef.TableNames.CONF_StylePage}, {ProjectDBDef.TableNames.CONF_StyleType}" +
            $" WHERE {ProjectDBDef.TableNames.DWG_PageSymbol}.{ProjectDBDef.DWG_PageSymbol.PageNodeId} = {ProjectDBDef.TableNames.CONF_StylePage}.{ProjectDBDef.CONF_StylePage.NodeId}" +
            $" AND {ProjectDBDef.TableNames.DWG_PageSymbol}.{ProjectDBDef.DWG_PageSymbol.PageNodeId} = {ProjectDBDef.TableNames.CONF_StyleType}.{ProjectDBDef.CONF_StyleType.NodeId}" +
            (option != null ? " AND " + option : "") +
            $" ORDER BY {ProjectDBDef.DWG_PageSymbol.Tag}, {ProjectDBDef.DWG_PageSymbol.LocationNo}";
        }

        /// <summary>
        /// 回線グループ毎に処理を行う
        /// </summary>
        /// <param name="func"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private bool ExecuteEachDeviceGroup(Func<PageSymbolDeviceGroup, bool> func, IDictionary<ConditionColumn, IEnumerable<object>> condition = null)
        {
            // Runs the query, adds cable records, and calls func once per (tag, location) group.
            // Returns false as soon as func does, and true after all groups are handled.
            var sql = CreateSql(condition);
            SystemManager.Instance.LOGGER.Info(sql);

            using (var connection = new DBConnection())
            {
                // The connection is disposed at the end of the using block, after every callback
                // has run.
                connection.Connect(_dbPath, true);
                var table = connection.Execute(sql);

                string tag = null;
                string loc = null;
                int count = 0;

                // All rows are materialised before grouping, so the callbacks receive in-memory
                // lists and not live readers.
                var syms = table.AsEnumerable()
                .Select(x => new PageSymbolRecord(x, _withAllAttributes))
                .ToList();

                // ケーブル一覧をケーブル一覧取得元で処理を行わないとケーブル一覧の機器回線が出力されない対応
                syms.AddRange(
                    CableListReportGenerator.GetCableRecords(condition)
                        .Select(c => new PageSymbolRecord(c))
                );

                // A null tag or location is treated as an empty string, so null and empty values
                // fall into the same group. GroupBy keeps the order of first appearance: the
                // query's tag and location order comes first, then groups that appear only among
                // the appended cable records.
                foreach (var group in syms.GroupBy(r => new { Tag = r.Tag == null ? string.Empty : r.Tag, Loc = r.LocationNo == null ? string.Empty : r.LocationNo }))
                {
                    tag = group.Key.Tag;
                    loc = group.Key.Loc;
                    var result = func.Invoke(new PageSymbolDeviceGroup(group.ToList(), group.Key.Tag, group.Key.Loc));
                    // The count includes the group whose callback stopped the loop, but it is only
                    // logged when every group succeeds.
                    count++;
                    if (result == false)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("(Tag,Loc)=({0},{1}) : 処理中断", tag, loc);
                        return false;
                    }
                }

                SystemManager.Instance.LOGGER.InfoFormat("処理終了 : 処理グループ数={0}", count);
                return true;
            }
        }

        /// <summary>
        /// 回線グループを取得する
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public IEnumerable<PageSymbolDeviceGroup> GetDeviceGroups(IDictionary<ConditionColumn, IEnumerable<object>> condition = null)
        {
            // Collects every group into a list. The callback always returns true, so iteration
            // never stops early and the bool result is ignored.
            var result = new List<PageSymbolDeviceGroup>();
            Func<PageSymbolDeviceGroup, bool> func = (group) => 
            {
                result.Add(group);
                return true;
            };

            this.ExecuteEachDeviceGroup(func, condition);
            return result;
        }
    }
    /// <summary>
    /// 開閉器 - データソース
    /// </summary>
    public class SeparatorDataSource
    {
        private readonly string _dbPath;
        /// <summary>
        /// Set only by the connection constructor. This class never opens, closes or disposes it,
        /// so the caller must keep it open for as long as GetSeparatorRecords may be called.
        /// </summary>
        private readonly DBConnection _conn;

        /// <summary>
        /// 構築子
        /// </summary>
        /// <param name="dbPath">ＤＢパス</param>
        public SeparatorDataSource(string dbPath)
        {
            // With this constructor, _conn is null, so every GetSeparatorRecords call opens and
            // disposes its own connection to dbPath.
            this._dbPath = dbPath;
        }

        /// <summary>
        /// 構築子（ＤＢコネクション）
        /// </summary>
        /// <param name="conn"></param>
        public SeparatorDataSource(DBConnection conn)
        {
            // With this constructor, _dbPath is null, so the shared connection is the only way to
            // reach the database.
            this._conn = conn;
        }

        /// <summary>
        /// ＳＱＬを作成する
        /// </summary>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        private string CreateSql(long pageNodeId)
        {
            // Selects every column, because SeparatorRecord is built from the whole row. There is
            // no ORDER BY, so the records come back in whatever order the database returns them.
            return $"SELECT *" +
                $" FROM {ProjectDBDef.TableNames.DWG_Separator} " +
                $" WHERE {ProjectDBDef.DWG_Separator.PageNodeId} = {pageNodeId}";
        }

        /// <summary>
        /// 開閉器レコード群を取得する
        /// </summary>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        public IEnumerable<SeparatorRecord> GetSeparatorRecords(long pageNodeId)
        {
            var sql = CreateSql(pageNodeId);
            SystemManager.Instance.LOGGER.Info(sql);

            DataTable table;
            // Chooses between a connection owned by this call and the one supplied to the
            // constructor.
            if (_conn == null)
            {
                using (var connection = new DBConnection())
                {
                    SystemManager.Instance.LOGGER.Info("DBに接続開始");
                    connection.Connect(_dbPath, true);
                    SystemManager.Instance.LOGGER.Info("DBに接続完了");
                    SystemManager.Instance.LOGGER.Info("DWG_Separatorテーブルの値を取得開始");
                    table = connection.Execute(sql);
                    SystemManager.Instance.LOGGER.Info("DWG_Separatorテーブルの値を取得完了");
                }
            }
            else
            {
                SystemManager.Instance.LOGGER.Info("DWG_Separatorテーブルの値を取得開始");
                table = _conn.Execute(sql);
                SystemManager.Instance.LOGGER.Info("DWG_Separatorテーブルの値を取得完了");
            }

            SystemManager.Instance.LOGGER.Info("DBの値をList<SeparatorRecord>に変換開始");
            var records = new List<SeparatorRecord>();

            // Each row becomes one SeparatorRecord, in table order. A page with no separators
            // returns an empty list.
            foreach (System.Data.DataRow row in table.Rows)
            {
                records.Add(new SeparatorRecord(row));
            }
            SystemManager.Instance.LOGGER.Info("DBの値をList<SeparatorRecord>に変換完了");
            return records;
        }
    }
}
