/*
 * Lists the wires stored in the project database. For each seed DWG_WireElement row,
 * DBWireCreator.SearchWire collects the connected elements into one Wire, and the Wire is then
 * handed to a caller callback; a false return stops the listing. The public entry points work by
 * signal code, by one page, or over the whole project, in the page order read from the config
 * tables. Each call opens its own connection and keeps its own set of closed elements. Any element
 * already absorbed into a wire therefore never seeds another wire within that call. Exceptions
 * thrown by the callback are logged and the listing goes on.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.Report;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 配線の属性値と結線の情報はプロジェクトDBから取得する。
    /// </summary>
    public class WireDataSource 
    {
        #region インスタンス変数

        /// <summary>
        /// Passed to DBConnection.Connect on every public call; no connection is kept between
        /// calls.
        /// </summary>
        private readonly string _dbPath;

        /// <summary>
        /// When set, this order replaces each page's configured NumberOrder in ExecuteEachWire;
        /// when null, each page uses its own order. ExecuteEachWireInPage ignores it and uses its
        /// order argument.
        /// </summary>
        private readonly OrderInPage? _globalOrder;

        #endregion

        #region コンストラクタ
        
        public WireDataSource(string dbPath, OrderInPage globalOrder)
        {
            _dbPath = dbPath;
            _globalOrder = globalOrder;
        }
        
        /// <summary>
        /// Leaves _globalOrder null, so a whole-project listing sorts every page by that page's own
        /// configured order.
        /// </summary>
        public WireDataSource(string dbPath)
        {
            _dbPath = dbPath;
            _globalOrder = null;
        }
        
        #endregion
        
        #region private メソッド

        /// <summary>
        /// configに従ってWireElementテーブルの値を取得する
        /// </summary>
        /// <returns>使いやすいようにDictionaryに変換した値</returns>
        private IEnumerable<KeyValuePair<int, OrderInPage>> QueryPageInfos(DBConnection conn)
        {
            // config(CONF_StylePage、CONF_StyleTypeテーブル)の値を取得
            SystemManager.Instance.LOGGER.Info("CONF_StylePage、CONF_StyleTypeテーブルの値の取得開始");

            // DB検索は編集を見越してノードIDで行い、エラー処理にページ番号を使わない技術制約を受け容れる
            DataTable pageTable = conn.Execute("SELECT P.NodeId, S.NumberOrder " +
                                                "FROM CONF_StylePage P, CONF_StyleType S " +
                                                "WHERE P.NodeId = S.NodeId " +
                                                "ORDER BY P.PageNo");

            SystemManager.Instance.LOGGER.Info("CONF_StylePage、CONF_StyleTypeテーブルの値の取得完了");

            SystemManager.Instance.LOGGER.Info("DBの値を List<KeyValuePair<int, OrderInPage>>に変換開始");

            // The query's ORDER BY P.PageNo fixes the list order, and the loop keeps it. The join
            // keeps only pages whose NodeId also has a CONF_StyleType row. Integer columns come
            // back as long and are narrowed here; NumberOrder is converted to OrderInPage by
            // ToEnum. For example, a row NodeId=5, NumberOrder=2 becomes (5, ToEnum(2)).
            List<KeyValuePair<int, OrderInPage>> pages = new List<KeyValuePair<int, OrderInPage>>();
            
            foreach(DataRow row in pageTable.Rows)
            {                    
                int nodeId = (int)row.Field<long>("NodeId");
                short val = (short)row.Field<long>("NumberOrder");
                pages.Add(new KeyValuePair<int, OrderInPage>(nodeId, val.ToEnum()));
            }

            SystemManager.Instance.LOGGER.Info("DBの値を List<KeyValuePair<int, OrderInPage>>に変換完了");

            return pages;
        }

        // かなり探索量が多い処理なので、できるだけDB操作を減らすため、読込みが必要なタイミングをルールを作って明確にしておく
        // ⇒ 完全に1情報1読込みにすべきところ、DBアクセスが多いと全体が多くなる方を推奨にしておく
        // ①結線情報はページ読込み時に１度だけ実施（表示で必要な分はページ読込み時に取得しておく、Wireオブジェクト保持しておく）
        // ②検索情報は見つかった時ではなく、必要になった時点で取得する
        //     ⇒ 他のクラスのDB操作も極力減らす（あっちこっちで実施しないようにする）
        //
        // DBアクセスを減らすため、必要になった時にWireオブジェクトから取る事にする
        // ⇒ たとえばアイコン検索時の結線情報取得でそれなりのDBアクセスが発生するため、Wireオブジェクトから取れれば高速化される
        //
        
        /// <summary>
        /// 呼び合いコードを起点に<see cref="Wire"/>を汲み上げる。
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="signalCode"></param>
        /// <param name="closedElements">チェック済みのWireElement格納場所</param>
        /// <param name="func"></param>
        /// <returns></returns>
        private bool ExecuteSignalCode(DBConnection conn, string signalCode, ISet<DBWireElement> closedElements, Func<Wire, bool> func)
        {
            SystemManager.Instance.LOGGER.InfoFormat("呼び合いコード起点Wire取得処理 - START : SignalCode={0}", signalCode);

            // Doubling each single quote keeps the code inside the SQL string literal. For
            // example, A'1 becomes 'A''1'. ORDER BY PageNodeId makes the seeds get tried page by
            // page.
            string query = string.Format("SELECT Handle, PageNodeId, LinkIndex, SignalCode, WireNo, WireNoHandle, WireNoPageNodeId, FromX, FromY, FromHandle, ToX, ToY, ToHandle  " +
                                         "FROM DWG_WireElement WHERE SignalCode = '{0}' ORDER BY PageNodeId",
                                         signalCode?.Replace("'", "''"));

            SystemManager.Instance.LOGGER.Debug(query);
            
            DataTable wireTable = conn.Execute(query);

            //
            // WireDataを処理
            //

            if(!wireTable.AsEnumerable().Any())
            {
                SystemManager.Instance.LOGGER.WarnFormat("該当の呼び合いコード無し、処理終了 : SignalCode={0}", signalCode);
                // An absent signal code is not a stop request, so the method returns true like a
                // completed run.
                return true;
            }

            // Rows are grouped by Handle, the first column, so all rows with one Handle become one
            // element. Each group not yet absorbed into an earlier wire seeds a search.
            var rowGroups = wireTable.AsEnumerable().GroupBy(row => row.Field<string>(0));

            // Counts the wires handed to func, including those whose func threw.
            int count = 0;
            var creator = new DBWireCreator();

            foreach (var rowGroup in rowGroups)
            {
                // The element is built from every row of one Handle group. The closed set is then
                // checked, so an element already collected by an earlier wire's search does not
                // start a second wire.
                var element = new DBWireElement(rowGroup);

                if (closedElements.Contains(element))
                {
                    SystemManager.Instance.LOGGER.DebugFormat("既にチェック済み : key=({0},{1})", element.PageNodeId, element.Handle);
                    continue;
                }

                Wire wire = new Wire();
                
                // The creator calls this for each element it reaches. Each one is added to the
                // current wire and marked closed, which is what lets later groups skip it. The
                // function always returns true.
                Func<WireElement, bool> nextElementFunc = (elem) => 
                {
                    wire.AddElement(elem);
                    closedElements.Add(elem as DBWireElement);
                    
                    return true;
                };

                // func sees the wire only after SearchWire returns, holding whatever elements the
                // callback added.
                creator.SearchWire(conn, element, nextElementFunc);
                
                // Starts as true, so a func that throws is treated as "continue".
                bool isContinued = true;
                
                try
                {
                    isContinued = func(wire);
                    SystemManager.Instance.LOGGER.DebugFormat("Wire処理適用 : count={0}", count);
                }
                catch(Exception e)
                {
                    SystemManager.Instance.LOGGER.Error(string.Format("Wireに対する処理適用エラー：処理続行, count={0}", count), e);
                }

                // The count goes up before the stop check, so the suspended log includes the wire
                // whose func returned false.
                count++;
                
                if(!isContinued)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("処理中断 : 処理配線件数={0}", count);
                    // The false is passed up so the public caller logs SUSPENDED, and in project
                    // mode the remaining pages are skipped.
                    return false;
                }
            }

            SystemManager.Instance.LOGGER.InfoFormat("ページ単位Wire取得処理 - END : 処理配線件数={0}", count);

            return true;
        }
        
        /// <summary>
        /// 指定したページの<see cref="Wire"/>を汲み上げる。
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="pageId"></param>
        /// <param name="order"></param>
        /// <param name="closedElements">チェック済みのWireElement格納場所</param>
        /// <param name="func"></param>
        /// <param name="separatedArea">分割エリア</param>
        /// <returns></returns>
        private bool ExecuteEachPage(DBConnection conn, long pageId, OrderInPage order, ISet<DBWireElement> closedElements, Func<Wire, bool> func, SeparatedArea separatedArea)
        {                
            SystemManager.Instance.LOGGER.InfoFormat("ページ単位Wire取得処理 - START : PageId={0}", pageId);

            // pageId is a long, so it is formatted straight into the query without quoting.
            string query = string.Format("SELECT Handle, PageNodeId, LinkIndex, SignalCode, WireNo, WireNoHandle, WireNoPageNodeId, FromX, FromY, FromHandle, ToX, ToY, ToHandle " +
                                         "FROM DWG_WireElement WHERE PageNodeId = {0}", pageId);

            SystemManager.Instance.LOGGER.Debug(query);
            
            SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルの値を取得開始");
            DataTable wireTable = conn.Execute(query);
            SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルの値を取得完了");

            //
            // WireDataを処理
            //

            Func<DataRow, Extents3d> GetExtents = r =>
                {
                    double fromX = r.Field<double>("FromX");
                    double fromY = r.Field<double>("FromY");
                    double? toX = r.Field<double?>("ToX");
                    double? toY = r.Field<double?>("ToY");

                    // An element with no end point is treated as a point, so its extents shrink to
                    // the From point. For example, From(10,5) with To(2,8) gives min(2,5) and
                    // max(10,8); From(10,5) with no To gives min = max = (10,5).
                    if (toX == null)
                    {
                        toX = fromX;
                        toY = fromY;
                    }

                    Point3d min = new Point3d(Math.Min(fromX, toX.Value), Math.Min(fromY, toY.Value), 0);
                    Point3d max = new Point3d(Math.Max(fromX, toX.Value), Math.Max(fromY, toY.Value), 0);
                    Extents3d ext = new Extents3d(min, max);

                    return ext;
                };

            List<DataRow> rows = wireTable.AsEnumerable().ToList();
            // The rows are sorted by the page order before grouping. GroupBy keeps keys in
            // first-appearance order, so each handle's earliest row in reading order decides when
            // that element seeds a wire. separatedArea is null for a single-page call. List.Sort
            // is unstable, so rows that compare equal may come out in any order.
            rows.Sort((a, b) => order.CompareOrder(GetExtents(a), GetExtents(b), separatedArea));

            var row_groups = rows.GroupBy(row => row.Field<string>(0));
            int count = 0;
            var creator = new DBWireCreator();

            foreach (var rowGrp in row_groups)
            {
                // From here on, the seeding, closing, callback and stop logic matches the
                // signal-code listing, with the page id added to the log lines.
                var element = new DBWireElement(rowGrp);

                if (closedElements.Contains(element))
                {
                    SystemManager.Instance.LOGGER.DebugFormat("既にチェック済み : key=({0},{1})", element.PageNodeId, element.Handle);
                    continue;
                }

                Wire wire = new Wire();

                Func<WireElement, bool> nextElementFunc = (elem) => 
                {
                    wire.AddElement(elem);
                    closedElements.Add(elem as DBWireElement);

                    return true;
                };

                creator.SearchWire(conn, element, nextElementFunc);

                bool isContinued = true;
                
                try
                {
                    isContinued = func(wire);
                    SystemManager.Instance.LOGGER.DebugFormat("Wire処理適用 : pageId={0}, count={1}", pageId, count);
                }
                catch(Exception e)
                {
                    SystemManager.Instance.LOGGER.Error(string.Format("Wireに対する処理適用エラー：処理続行, pageId={0}, count={1}", pageId, count), e);
                }

                count++;
                
                if(!isContinued)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("処理中断 : PageId={0}, 処理配線件数={1}", pageId, count);
                    return false;
                }
            }

            // Reached only when every group was either skipped as closed or handled with func
            // returning true.
            SystemManager.Instance.LOGGER.InfoFormat("ページ単位Wire取得処理 - END : PageId={0}, 処理配線件数={1}", pageId, count);

            return true;
        }
        
        #endregion
        
        #region public メソッド
        
        /// <summary>
        /// 呼び合いコードを起点に<see cref="Wire"/>を汲み上げる。
        /// 呼び合いコードに対応するRootの数だけ汲み上げがコールされる。
        /// 起点となるWireElementは<see cref="Wire"/>が重複しない。
        /// </summary>
        /// <param name="signalCode"></param>
        /// <param name="func">配線を処理する匿名メソッド。</param>
        /// <returns>処理を中断しなかった場合true</returns>
        public bool ExecuteBySignalCode(string signalCode, Func<Wire, bool> func)
        {
            SystemManager.Instance.LOGGER.InfoFormat("呼び合いコード起点Wire取得処理 - START : SignalCode={0}", signalCode);
            bool isContinued = true;
            // This set is fresh for each call, so two calls with the same code return overlapping
            // wires again.
            ISet<DBWireElement> closedElements = new HashSet<DBWireElement>();

            // The using block disposes the connection when the search ends, whether it ran to the
            // end or was stopped.
            using(DBConnection conn = new DBConnection())
            {
                conn.Connect(_dbPath, true);
                isContinued = ExecuteSignalCode(conn, signalCode, closedElements, func);
            }
            
            if(isContinued)
                SystemManager.Instance.LOGGER.InfoFormat("呼び合いコード起点Wire取得処理 - END : SignalCode={0}", signalCode);
            else
                SystemManager.Instance.LOGGER.InfoFormat("呼び合いコード起点Wire取得処理 - SUSPENDED : SignalCode={0}", signalCode);

            return isContinued;
        }

        /// <summary>
        /// 指定したページの<see cref="Wire"/>を汲み上げる。
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="order"></param>
        /// <param name="func">配線を処理する匿名メソッド。</param>
        /// <returns>処理を中断しなかった場合true</returns>
        public bool ExecuteEachWireInPage(long pageId, OrderInPage order, Func<Wire, bool> func)
        {
            SystemManager.Instance.LOGGER.InfoFormat("ページ内Wire取得処理 - START : pageId={0}", pageId);
            bool isContinued = true;
            // The set is scoped to this one page, so elements reached on other pages by a page's
            // search are not remembered beyond this call.
            ISet<DBWireElement> closedElements = new HashSet<DBWireElement>();
            
            using(DBConnection conn = new DBConnection())
            {
                conn.Connect(_dbPath, true);
                // No SeparatedArea is built for a single page; the null is passed through to
                // order.CompareOrder.
                isContinued = ExecuteEachPage(conn, pageId, order, closedElements, func, null);
            }
            
            if(isContinued)
                SystemManager.Instance.LOGGER.InfoFormat("ページ内Wire取得処理 - END : pageId={0}", pageId);
            else
                SystemManager.Instance.LOGGER.InfoFormat("ページ内Wire取得処理 - SUSPENDED : pageId={0}", pageId);

            return isContinued;
        }
        
        /// <summary>
        /// プロジェクトの<see cref="Wire"/>全てを汲み上げる。
        /// プロジェクト全体のWireElementは<see cref="Wire"/>が重複しない。
        /// </summary>
        /// <param name="func">配線を処理する匿名メソッド。</param>
        /// <returns>処理を中断しなかった場合true</returns>
        public bool ExecuteEachWire(Func<Wire, bool> func)
        {
            SystemManager.Instance.LOGGER.Info("プロジェクト内全Wire取得処理 - START");
            bool isContinued = true;
            // One set is shared by every page, so a wire that spans pages is handed to func only
            // once. It comes from the first page in PageNo order that seeds it.
            ISet<DBWireElement> closedElements = new HashSet<DBWireElement>();
            
            using(DBConnection conn = new DBConnection())
            {
                conn.Connect(_dbPath, true);
                var pageInfos = this.QueryPageInfos(conn);

                foreach(var info in pageInfos)
                {
                    int nodeId = info.Key;
                    OrderInPage order = _globalOrder ?? info.Value;
                    // The separator records are read per page on the same connection and give that
                    // page's split areas for ordering.
                    SeparatorDataSource dest = new SeparatorDataSource(conn);
                    SeparatedArea separatedArea = new SeparatedArea(dest.GetSeparatorRecords(nodeId));
                    isContinued = ExecuteEachPage(conn, nodeId, order, closedElements, func, separatedArea);

                    // A stop on one page skips every later page, and the method then returns
                    // false.
                    if(!isContinued) break;
                }
            }

            if(isContinued)
                SystemManager.Instance.LOGGER.Info("プロジェクト内全Wire取得処理 - END");
            else
                SystemManager.Instance.LOGGER.Info("プロジェクト内全Wire取得処理 - SUSPENDED");

            return isContinued;
        }
        
        /// <summary>
        /// The collecting func always returns true, so the listing is never stopped early and the
        /// ignored return value would always be true. Wires whose func threw would still be counted
        /// but are not in the list.
        /// </summary>
        public IList<Wire> GetAllWires()
        {
            var retList = new List<Wire>();

            Func<Wire, bool> func = wire =>
                {
                    retList.Add(wire);

                    return true;
                };
            
            this.ExecuteEachWire(func);

            return retList;
        }

        #endregion
    }
}
