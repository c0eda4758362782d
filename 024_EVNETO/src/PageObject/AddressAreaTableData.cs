/*
 * Turns drawing coordinates into page addresses by finding which rectangular cell of
 * DWG_ZuwakuAddress on a given page contains a point, then formatting the page, column and row
 * into a string. Page node ids, page numbers and numbering order are read once from CONF_StylePage
 * joined with CONF_StyleType and cached for the life of the instance. Bulk queries group symbols
 * or wire elements by page, build one SQL template per page, fill in X and Y per item, and gather
 * handle-to-address dictionaries into an AddressDataMap. Other methods build cross-reference text
 * from placeholder formats, or list DWG_WatariSymbol rows with their cell address.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.ProjectObject;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace EVNETO.PageObject
{
    public class AddressAreaTableData
    {
        /// <summary>
        /// Placeholders are page, column, row; for example page 3, column "A", row "2" gives
        /// "3-A-2". WatariAddressData.GetAddress always uses this constant, whatever formatter the
        /// instance was given.
        /// </summary>
        public const string DefaultAddressFormatter = "{0}-{1}-{2}";

        /// <summary>
        /// 空のアドレスを削除するかどうかのフラグを取得または設定する
        /// </summary>
        public bool RemoveEmptyAddress { get; set; } = true;


        /// <summary>
        /// ページコードとアドレス列・行コードをアドレス文字列に変換するフォーマット
        /// </summary>
        private readonly string _pageColRowToAddressFormatter;

        /// <summary>
        /// SQLite DB connection
        /// </summary>
        private readonly DBConnection _dbConn;

        /// <summary>
        /// ページ情報のリスト。
        /// アドレスエリアテーブルとページ情報テーブルとの紐付
        /// </summary>
        private IEnumerable<PageInfo> _pageInfosCache;

        /// <summary>
        /// このクラスをインスタンス化します
        /// </summary>
        /// <param name="conn">SQLiteデータベースの接続</param>
        /// <param name="addressFormatter">アドレスのフォーマッター。{0}はページ番号、{1}はアドレス列、{2}はアドレス行</param>
        public AddressAreaTableData(DBConnection conn, string addressFormatter)
        {
            this._dbConn = conn;
            // The formatter is passed to string.Format with page number, column and row, so it may
            // use any of {0} to {2}; a higher index would throw FormatException.
            this._pageColRowToAddressFormatter = addressFormatter;
            // A null cache makes the first QueryPageInfos call hit the database; later calls reuse
            // that list.
            this._pageInfosCache = null;
        }

        /// <summary>
        /// このクラスをインスタンス化します
        /// </summary>
        /// <param name="conn">SQLiteデータベースの接続</param>
        public AddressAreaTableData(DBConnection conn)
            : this(conn, DefaultAddressFormatter)
        {
        }

        /// <summary>
        /// 対象ページのすべてのシンボルからアドレスを検索して、Map形式で返す
        /// </summary>
        /// <param name="records">対象ページのすべてのシンボル</param>
        /// <returns></returns>
        public AddressDataMap QueryAddressMap(IEnumerable<PageSymbolRecord> records)
        {
            SystemManager.Instance.LOGGER.Info("機器回路シンボルDBレコードアドレス情報検索（全ページ）");
            var result = new AddressDataMap();

            var infos = QueryPageInfos();
            // Grouping by PageNodeId gives unique keys, so ToDictionary cannot collide here.
            var pageRecordMap = records.GroupBy(rec => rec.PageNodeId)
                                       .ToDictionary(group => group.Key,
                                                     group => group.AsEnumerable());
            foreach (var info in infos)
            {
                // Records whose page is not in the cached page list are dropped, and pages with no
                // records get no entry, so GetAddress later returns "" for them.
                if (pageRecordMap.ContainsKey(info.PageNodeId))
                {
                    var pageRecords = pageRecordMap[info.PageNodeId];
                    var handleToAddress = QueryAddressMap(pageRecords, info.PageNodeId, info.PageNo);
                    result.AddDataForPage(info.PageNodeId, handleToAddress);
                }
            }
            return result;
        }

        /// <summary>
        /// 対象ページのすべての配線要素からアドレスを検索して、Map形式で返す
        /// </summary>
        /// <param name="elems">対象ページのすべての配線要素</param>
        /// <returns></returns>
        public AddressDataMap QueryAddressMap(IEnumerable<WireElement> elems)
        {
            SystemManager.Instance.LOGGER.Info("配線要素アドレス情報検索（全ページ）");
            var result = new AddressDataMap();

            var infos = QueryPageInfos();
            var pageRecordMap = elems.GroupBy(elem => elem.PageNodeId)
                                     .ToDictionary(group => group.Key,
                                                   group => group.AsEnumerable());
            foreach (var info in infos)
            {
                if (pageRecordMap.ContainsKey(info.PageNodeId))
                {
                    var pageRecords = pageRecordMap[info.PageNodeId];
                    // The page's numbering order is passed so the wire endpoint used for the
                    // lookup follows that page's direction.
                    var handleToAddress = QueryAddressMap(pageRecords, info.Order, info.PageNodeId, info.PageNo);
                    result.AddDataForPage(info.PageNodeId, handleToAddress);
                }
            }
            return result;
        }

        /// <summary>
        /// renew00053: 対象ページの配線要素からアドレスを検索して、Map形式で返す
        /// </summary>
        /// <param name="elems">配線要素のコレクション</param>
        /// <param name="order"></param>
        /// <param name="pageNodeId"></param>
        /// <param name="pageNo"></param>
        /// <returns>アドレス情報のＭａｐ</returns>
        public IDictionary<string, string> QueryAddressMap(IEnumerable<WireElement> elems, OrderInPage order, long pageNodeId, int pageNo)
        {
            SystemManager.Instance.LOGGER.InfoFormat("配線要素アドレス情報検索 : pageNodeId={0}", pageNodeId);
            // The template is built once per page; only the {0}/{1} coordinate slots change per
            // element.
            var sql = CreateQuerySql(pageNodeId);

            var result = new Dictionary<string, string>();
            foreach (var elem in elems)
            {
                // Only the element's first link decides its address.
                var link = elem.GetLink(0);

                // 配線の、右端でアドレスを決めるならば、
                // 写真撮影方式ならば右端（小さい方のX)、
                // 水平図方式ならば左端(大きい方のX)、Y
                double x = (order.IsLeftToRight() == (link.GetFromPoint().X <= link.GetToPoint().X))
                               ? link.GetFromPoint().X : link.GetToPoint().X;
                double y = (order.IsBottomToTop() == (link.GetFromPoint().Y <= link.GetToPoint().Y))
                               ? link.GetFromPoint().Y : link.GetToPoint().Y;
                var address = QueryAddress(sql, x, y, pageNo);
                // Handles must be unique within the page, because Dictionary.Add throws on a
                // repeated key.
                result.Add(elem.Handle, address);
            }
            return result;
        }

        /// <summary>
        /// 対象ページのシンボルからアドレスを検索して、Map形式で返す
        /// </summary>
        /// <param name="records">対象ページのシンボル</param>
        /// <param name="pageNodeId"></param>
        /// <param name="pageNo"></param>
        /// <returns>アドレス情報のＭａｐ</returns>
        public IDictionary<string, string> QueryAddressMap(IEnumerable<PageSymbolRecord> records, long pageNodeId, int pageNo)
        {
            SystemManager.Instance.LOGGER.InfoFormat("PageSymbolRecordアドレス情報検索 : pageNodeId={0}", pageNodeId);
            var sql = CreateQuerySql(pageNodeId);

            var result = new Dictionary<string, string>();
            foreach (var rec in records)
            {
                // Symbols are located by their own X/Y point, with no endpoint choice.
                var address = QueryAddress(sql, rec.X, rec.Y, pageNo);
                result.Add(rec.Handle, address);
            }
            return result;
        }

        /// <summary>
        /// 対象ページの指定座標を含むアドレスを取得する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        public string QueryAddress(double x, double y, long pageNodeId)
        {
            // PageInfo is a struct, so an unknown pageNodeId yields a default value with PageNo 0
            // and the address starts with "0".
            var info = QueryPageInfos().FirstOrDefault(info => info.PageNodeId == pageNodeId);
            var sql = CreateQuerySql(pageNodeId);
            return QueryAddress(sql, x, y, info.PageNo);
        }

        public string QueryAddressFormat(double x, double y, long pageNodeId, string format)
        {
            var info = QueryPageInfos().FirstOrDefault(info => info.PageNodeId == pageNodeId);
            var sql = CreateQuerySql(pageNodeId);
            // This overload fills only the address placeholders of the given format; the page is
            // used only to scope the cell lookup.
            return QueryAddressFormat(sql, x, y, format);
        }

        public string QueryAddressFormat(double x, double y, long pageNodeId)
        {
            var info = QueryPageInfos().FirstOrDefault(info => info.PageNodeId == pageNodeId);
            var sql = CreateQuerySql(pageNodeId);
            // Page number and node id are passed so the page's style symbol format can also fill
            // page name and page number.
            return QueryAddressFormat(sql, x, y, info.PageNo, pageNodeId);
        }

        /// <summary>
        /// One DWG_WatariSymbol row joined to the address cell containing it, plus its page number
        /// and page name filled in afterwards.
        /// </summary>
        public class WatariAddressData
        {
            public long PageNodeId { get; set; }
            public string SignalCode { get; set; }
            public string AddressColumn { get; set; }
            public string AddressRow { get; set; }
            public string Handle { get; set; }
            public bool IsDeparture { get; set; }

            /// <summary>
            /// このデータが属するページ番号
            /// </summary>
            public int PageNumber { get; set; }

            /// <summary>
            /// このデータが属するページ名
            /// </summary>
            public string PageName { get; set; }

            /// <summary>
            /// アドレスを返す。すべてのパラメータがnew initializeされていることが前提。
            /// </summary>
            /// <returns></returns>
            public string GetAddress(bool usePageName)
            {
                var pageStr = PageNumber.ToString();
                if (usePageName)
                    pageStr = PageName;
                var columnStr = AddressColumn;
                var rowStr = AddressRow;
                if (string.IsNullOrEmpty(columnStr))
                    columnStr = " ";
                if (string.IsNullOrEmpty(rowStr))
                    rowStr = " ";
                // Blank parts become a single space so the "- " removal drops their separator:
                // page 5, column "", row "3" gives "5- -3", then "5-3"; both blank gives "5- - ",
                // then "5".
                return string.Format(DefaultAddressFormatter, pageStr, columnStr, rowStr).Replace("- ", "");
            }
        }

        public List<WatariAddressData> QueryAddressForWatariSymbol()
        {
            var list = new List<WatariAddressData>();
            using (var command = _dbConn.Connection.CreateCommand())
            {
                // Cell bounds are half-open (min inclusive, max exclusive), so a point on a shared
                // edge belongs to the cell with the larger coordinates. Symbols outside every cell
                // return no row, and a point inside overlapping cells returns one row per cell.
                command.CommandText =
                    "SELECT " +
                    " w.PageNodeId, w.SignalCode, z.AddressCol, z.AddressRow, w.Handle, w.IsDeparture " +
                    "FROM " +
                    " DWG_ZuwakuAddress z, DWG_WatariSymbol w " +
                    "WHERE " +
                    " z.PointMinX <= w.X AND w.X < z.PointMaxX AND z.PointMinY <= w.Y AND w.Y < z.PointMaxY AND z.PageNodeId = w.PageNodeId " +
                    "ORDER BY " +
                    " w.SignalCode";
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var d = new WatariAddressData();
                    d.PageNodeId = reader.GetInt64(0);
                    d.SignalCode = reader.GetString(1);
                    d.AddressColumn = reader.GetString(2);
                    d.AddressRow = reader.GetString(3);
                    d.Handle = reader.GetString(4);
                    // Only a stored value of exactly 1 counts as departure.
                    d.IsDeparture = reader.GetInt64(5) == 1;

                    // WatariSymbolテーブルのPageNodeIdからページ情報を求める
                    var info = QueryPageInfos().FirstOrDefault(p => p.PageNodeId == d.PageNodeId);
                    // ページ番号
                    d.PageNumber = info.PageNo;
                    // ページ名
                    NodeId node = WorkDbTool.GetNodeId(_dbConn, info.PageNodeId);
                    d.PageName = node.Name;

                    list.Add(d);
                }
            }
            // This sort replaces the SQL ordering by page, then column, then row. OrderBy and
            // ThenBy are stable, so rows equal on all three keys keep their SignalCode order.
            return list.OrderBy(rec => rec.PageNodeId)
                       .ThenBy(rec => AddressComparison(rec.AddressColumn), Comparer<object>.Create(CompareAddressKey))
                       .ThenBy(rec => AddressComparison(rec.AddressRow), Comparer<object>.Create(CompareAddressKey)).ToList();
        }

        /// <summary>
        /// Returns a boxed int when the text parses, otherwise the string itself, so "2" sorts
        /// before "10" numerically instead of as text.
        /// </summary>
        private static object AddressComparison(string value)
        {
            int num;
            if (int.TryParse(value, out num))
            {
                return num;
            }
            return value;
        }

        /// <summary>
        /// Numeric keys come before string keys.
        /// </summary>
        private static int CompareAddressKey(object x, object y)
        {
            // Two numbers compare by value; a number always sorts before text, e.g. 3 before "A".
            if (x is int && y is int) return ((int)x).CompareTo((int)y);
            if (x is int) return -1;
            if (y is int) return 1;
            // Two non-numbers, including null from a null address part, fall to the default object
            // comparer; it puts null first and compares strings through their IComparable.
            return Comparer<object>.Default.Compare(x, y);
        }

        /// <summary>
        /// SQLからアドレスを検索して返す
        /// </summary>
        /// <param name="sql">アドレスを検索するSQL</param>
        /// <param name="x">アドレス列のX座標</param>
        /// <param name="y">アドレス行のY座標</param>
        /// <param name="pageNo">ページ番号</param>
        /// <returns></returns>
        private string QueryAddress(string sql, double x, double y, int pageNo)
        {
            // {0} is filled with x and {1} with y. When cells overlap, only the first returned row
            // is used.
            DataTable result = _dbConn.Execute(string.Format(sql, x, y));
            string addressCol = "", addressRow = "";
            // With no containing cell, column and row stay empty strings instead of null.
            if (0 < result.Rows.Count)
            {
                addressCol = result.Rows[0].Field<string>("AddressCol");
                addressRow = result.Rows[0].Field<string>("AddressRow");
            }

            var address = string.Format(_pageColRowToAddressFormatter, pageNo, addressCol, addressRow);
            // Removal only affects parts that contain a space: a column stored as " " gives "2-
            // -4", then "2-4". Empty strings from a missing cell give "2--", which has no "- " and
            // stays as is.
            if(RemoveEmptyAddress && !string.IsNullOrEmpty(address))
            {
                address = address.Replace("- ", "");
            }
            return address;
        }

        /// <summary>
        /// SQLからアドレスを検索して返す
        /// </summary>
        /// <param name="sql">アドレスを検索するSQL</param>
        /// <param name="x">アドレス列のX座標</param>
        /// <param name="y">アドレス行のY座標</param>
        /// <param name="pageNo">ページ番号</param>
        /// <returns></returns>
        private string QueryAddressFormat(string sql, double x, double y, int pageNo, long pageNodeId)
        {
            SystemManager.Instance.LOGGER.Info("DWG_ZuwakuAddressテーブルの値を取得開始");

            DataTable result = _dbConn.Execute(string.Format(sql, x, y));
            SystemManager.Instance.LOGGER.Info("DWG_ZuwakuAddressテーブルの値を取得完了");

            string addressCol = "", addressRow = "";

            if (0 < result.Rows.Count)
            {
                addressCol = result.Rows[0].Field<string>("AddressCol");
                addressRow = result.Rows[0].Field<string>("AddressRow");
            }

            // The page's style symbol supplies the cross-reference format, and the node supplies
            // the page name.
            var styleSymbol = WorkDbTool.GetStyleSymbol(_dbConn, pageNodeId);
            string pageStr = pageNo.ToString();
            NodeId node = WorkDbTool.GetNodeId(_dbConn, pageNodeId);
            string suffix = string.Empty;

            SystemManager.Instance.LOGGER.Info("styleSymbol.XrefFormatの置き換え開始");
            // With no XrefFormat the result is an empty string, not a default address.
            if (!string.IsNullOrEmpty(styleSymbol.XrefFormat))
            {
                // "[アドレス]" joins column and row with no separator. Example: format
                // "[ページ番号]/[アドレス]", page 4, column "B", row "3" gives "4/B3". Each token's closing
                // bracket differs, so replacing one cannot change another.
                suffix = styleSymbol.XrefFormat.Replace("[アドレス]", addressCol + addressRow)
                                               .Replace("[アドレス（水平）]", addressCol)
                                               .Replace("[アドレス（垂直）]", addressRow)
                                               .Replace("[ページ名]", node.Name)
                                               .Replace("[ページ番号]", pageStr);
            }
            SystemManager.Instance.LOGGER.Info("styleSymbol.XrefFormatの置き換え完了");
            return suffix;
        }


        private string QueryAddressFormat(string sql, double x, double y, string format)
        {
            DataTable result = _dbConn.Execute(string.Format(sql, x, y));

            string addressCol = "", addressRow = "";

            if (0 < result.Rows.Count)
            {
                addressCol = result.Rows[0].Field<string>("AddressCol");
                addressRow = result.Rows[0].Field<string>("AddressRow");
            }

            var suffix = format;
            // A null or empty format is returned as given, and the page placeholders are left
            // untouched in this overload.
            if (!string.IsNullOrEmpty(format))
            {
                suffix = format.Replace("[アドレス]", addressCol + addressRow)
                               .Replace("[アドレス（水平）]", addressCol)
                               .Replace("[アドレス（垂直）]", addressRow);
            }
            return suffix;
        }

        /// <summary>
        /// ページデータマップのキー情報を変換するSQLを作る
        /// </summary>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        private static string CreateQuerySql(long pageNodeId)
        {
            // {0} appears twice and {1} twice, so one string.Format call places x and y in both
            // bounds. The page id is a long and is written directly into the text.
            var sql = "SELECT AddressCol, AddressRow " +
                          "FROM DWG_ZuwakuAddress " +
                          "WHERE  PointMinX <= {0} AND {0} < PointMaxX AND PointMinY <= {1} AND {1} < PointMaxY AND " +
                                "PageNodeId = " + pageNodeId;
            return sql;
        }

        /// <summary>
        /// The default value, returned by FirstOrDefault on a miss, has PageNodeId 0, PageNo 0 and
        /// the default Order.
        /// </summary>
        internal struct PageInfo
        {
            public long PageNodeId;
            public int PageNo;
            public OrderInPage Order;
        }

        /// <summary>
        /// ページNodeId、ページ番号、配置順序をまとめた情報のコレクションを返す。
        /// QueryPagesより軽い処理で済ませられ、非常に軽い処理になる。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<PageInfo> QueryPageInfos()
        {
            // The cache is never reset, so changes to the page tables after the first call are not
            // seen by this instance.
            if (_pageInfosCache == null)
            {
                SystemManager.Instance.LOGGER.Info("CONF_StyleTypeテーブルの値を取得開始");
                // A page appears only if it has a matching CONF_StyleType row. Rows are sorted by
                // PageNo so bulk maps are built in page-number order.
                var result = _dbConn.Execute("SELECT P.NodeId, P.PageNo, S.NumberOrder " +
                                                    "FROM CONF_StylePage P, CONF_StyleType S " +
                                                    "WHERE P.NodeId = S.NodeId " +
                                                    "ORDER BY P.PageNo");
                SystemManager.Instance.LOGGER.Info("CONF_StyleTypeテーブルの値を取得完了");
                // ToList materialises the rows once, so enumerating the cache later does not query
                // again.
                _pageInfosCache = result.Rows.Cast<DataRow>()
                                             .Select(row => new PageInfo()
                                             {
                                                 PageNodeId = row.Field<long>("NodeId"),
                                                 PageNo = (int)row.Field<long>("PageNo"),
                                                 Order = ((short)row.Field<long>("NumberOrder")).ToEnum()
                                             })
                                             .ToList();
            }
            return _pageInfosCache;
        }

        /// <summary>
        /// 配線要素のアドレスが格納されてる
        /// </summary>
        public class AddressDataMap
        {
            /// <summary>
            /// Two-level lookup: page node id, then element handle, then formatted address.
            /// </summary>
            private IDictionary<long, IDictionary<string, string>> map;

            public AddressDataMap()
            {
                this.map = new Dictionary<long, IDictionary<string, string>>();
            }

            internal void AddDataForPage(long pageNodeId, IDictionary<string, string> handleToAddress)
            {
                // Dictionary.Add throws if the same page is added twice.
                map.Add(pageNodeId, handleToAddress);
            }

            /// <summary>
            /// ページNodeIdと配線要素のハンドルからアドレスを取得
            /// </summary>
            /// <param name="pageNodeId"></param>
            /// <param name="handle"></param>
            /// <returns></returns>
            public string GetAddress(long pageNodeId, string handle)
            {
                // A missing page or handle returns "", the same result as a found but empty
                // address.
                if (!map.ContainsKey(pageNodeId))
                {
                    return "";
                }

                if (!map[pageNodeId].ContainsKey(handle))
                {
                    return "";
                }

                return map[pageNodeId][handle];
            }
        }
    }
}
