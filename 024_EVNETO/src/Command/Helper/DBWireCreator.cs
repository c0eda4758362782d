/*
 * Finds all wire elements connected to a start element by walking the DWG_WireElement table
 * breadth-first, calling a callback on each element it reaches. For each dequeued element,
 * GetLinks reads the element's own endpoint rows plus every row that shares its signal code.
 * SearchByPoint then queues each element whose From or To point lies within a tolerance box around
 * each endpoint. A closed set of processed elements and a set of already-queried points stop the
 * walk from repeating work. The overload without a connection opens one from the stored path, and
 * GetWire gathers every visited element into a list.
 */
using EVNETO.Common;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// DBに格納された配線情報からのエレメント生成クラス
    /// （配線を生成する起点となるエレメントからの配線探索をDBから実施する）
    /// </summary>
    public class DBWireCreator : WireCreator
    {
        /// <summary>
        /// When null, only the overload that takes an open connection can search; the other
        /// overloads log a warning and return.
        /// </summary>
        private readonly string _dbPath;

        /// <summary>
        /// Half-width of the square box around an endpoint that SearchByPoint queries.
        /// </summary>
        private readonly double _tolerance;
        
        /// <summary>
        /// DBファイル名と許容誤差を指定してのインスタンス生成
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="tol"></param>
        public DBWireCreator(string dbPath, double tol)
        {
            _dbPath = dbPath;
            _tolerance = tol;
        }

        /// <summary>
        /// DBファイル名を指定してのインスタンス生成
        /// </summary>
        /// <param name="dbPath"></param>
        public DBWireCreator(string dbPath) : this(dbPath, Tolerance.Global.EqualPoint) { }
        /// <summary>
        /// With no path given, searches must go through the overload that takes a DBConnection.
        /// </summary>
        public DBWireCreator(double tol) : this(null, tol) { }
        /// <summary>
        /// DBファイル名を指定しないインスタンス生成
        /// </summary>
        public DBWireCreator() : this(null, Tolerance.Global.EqualPoint) { }

        /// <summary>
        /// 基点ページ座標
        /// IEqualityComparerを呼びだせないため独自クラス作成
        /// </summary>
        protected class PagePoint2d : IEquatable<PagePoint2d>
        {
            /// <summary>
            /// ページ番号
            /// </summary>
            public long PageId { get; private set; }

            /// <summary>
            /// ページ座標
            /// </summary>
            public Point2d Point { get; private set; }

            /// <summary>
            /// ページ座標のインスタンス生成
            /// </summary>
            /// <param name="pageId"></param>
            /// <param name="point"></param>
            public PagePoint2d(long pageId, Point2d point)
            {
                PageId = pageId;
                Point = point;
            }

            /// <summary>
            /// Two points are equal only on the same page id and when Point2d's == operator holds;
            /// a null argument gives false.
            /// </summary>
            public bool Equals(PagePoint2d other)
            {
                return other != null && PageId == other.PageId && Point == other.Point;
            }

            public override bool Equals(object obj)
            {
                // The exact-type check means an instance of a derived type never equals a base
                // instance.
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }

                return Equals(obj as PagePoint2d);
            }

            public override int GetHashCode()
            {
                // Combines the page id and point hashes so the searched HashSet in SearchWire can
                // find points it has already queried.
                return 31 * PageId.GetHashCode() + Point.GetHashCode();
            }
        }

        /// <summary>
        /// DBから指定エレメントに対して、FromとToどちらの座標もDB登録されているものは地点情報のみ、
        /// TOがDB登録されていないものはFromの地点情報、Toの種別情報を取り出して、地点情報リストを作る
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="elem"></param>
        /// <returns></returns>
        private IEnumerable<KeyValuePair<PagePoint2d, PagePoint2d>> GetLinks(DBConnection conn, WireElement elem)
        {
            #region query
            // A null handle is matched as an empty string, so such an element only picks up rows
            // through its signal code.
            var query = string.Format(
                "SELECT PageNodeId, FromX, FromY, ToX, ToY " +
                "FROM DWG_WireElement " +
                "WHERE PageNodeId = {0} AND Handle = '{1}'",
                elem.PageNodeId, StringUtils.EscapeSql(elem.Handle ?? string.Empty));

            // The signal-code branch has no page filter, so the links can carry points from other
            // pages. UNION also drops duplicate rows, such as the element's own row found by both
            // branches.
            if (elem.GetSignalCode() != null)
            {
                 query += string.Format(
                    " UNION " +
                    "SELECT PageNodeId, FromX, FromY, ToX, ToY " +
                    "FROM DWG_WireElement " +
                    "WHERE SignalCode = '{0}'",
                    StringUtils.EscapeSql(elem.GetSignalCode()));
            }
            #endregion

            EVNETOApp.SystemManager.Instance.LOGGER.Debug(query);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルからのHandle取得開始");
            var table = conn.Execute(query);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルからのHandle取得完了");

            EVNETOApp.SystemManager.Instance.LOGGER.Info("DB情報をnew List<KeyValuePair<PagePoint2d, PagePoint2d>>に変換開始");
            var links = new List<KeyValuePair<PagePoint2d, PagePoint2d>>();
            // Each row becomes one link: its From point is the key, and its To point is the value.
            // The value is null when ToX or ToY is null, so that end is never searched.
            foreach (DataRow row in table.Rows)
            {
                var pageId = row.Field<long>("PageNodeId");
                var from = new PagePoint2d(pageId, new Point2d(row.Field<double>("FromX"), row.Field<double>("FromY")));
                PagePoint2d to = null;
                if (!row.IsNull("ToX") && !row.IsNull("ToY"))
                {
                    to = new PagePoint2d(pageId, new Point2d(row.Field<double>("ToX"), row.Field<double>("ToY")));
                }

                links.Add(new KeyValuePair<PagePoint2d, PagePoint2d>(from, to));
            }

            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("取得リンク数 : count={0} (handle={1})", links.Count, elem.Handle);
            return links;
        }

        /// <summary>
        /// 探索キューの末尾に対象ノード付近の配線要素を追加
        /// </summary>
        /// <param name="conn">DBコネクション</param>
        /// <param name="pos">探索対象地点</param>
        /// <param name="openQueue">探索キュー</param>
        /// <param name="closedSet">追加しない配線要素</param>
        /// <param name="except">追加しない配線要素</param>
        /// <returns>追加配線要素数</returns>
        private int SearchByPoint(DBConnection conn, PagePoint2d pos, Queue<WireElement> openQueue, ISet<WireElement> closedSet, WireElement except)
        {
            // 探索も除外するほうが圧倒的に処理数は減りますが、障害物でDBにてパスが遮断されている場合の対応のためあえてこうしています
            var query = string.Format(
                "SELECT Handle, PageNodeId, LinkIndex, SignalCode, WireNo, WireNoHandle, WireNoPageNodeId, FromX, FromY, FromHandle, ToX, ToY, ToHandle " +
                "FROM DWG_WireElement WHERE (({0} < FromX AND FromX < {1} AND {2} < FromY AND FromY < {3}) " +
                " OR ({0} < ToX AND ToX < {1} AND {2} < ToY AND ToY < {3})) AND PageNodeId = {4}",
                (pos.Point.X - _tolerance), (pos.Point.X + _tolerance), (pos.Point.Y - _tolerance), (pos.Point.Y + _tolerance), pos.PageId);
            EVNETOApp.SystemManager.Instance.LOGGER.Debug(query);

            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルから、特定の点付近の配線情報取得開始");
            // The bounds are strict. For a point (10, 20) with tolerance 0.5, a From or To point
            // must lie inside (9.5, 10.5) × (19.5, 20.5); points exactly on the box edge are not
            // returned.
            var table = conn.Execute(query);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルから、特定の点付近の配線情報取得完了");

            var count = 0;
            EVNETOApp.SystemManager.Instance.LOGGER.Info("対象のエレメントをキューに追加開始");
            // Rows are grouped by Handle, the first selected column, and each group builds one
            // DBWireElement. The query is limited to one page, so each handle maps to one element
            // here.
            foreach (IGrouping<string, DataRow> grouping in table.AsEnumerable().GroupBy(row => { return row.Field<string>(0); }))
            {
                var elem = new DBWireElement(grouping);
                // Already processed elements and the start element are skipped; the start is
                // matched by handle and page. An element already waiting in the queue can be
                // queued again, and the closed check in SearchWire drops the repeat.
                if (closedSet.Contains(elem) ||
                    (elem.Handle == except.Handle && elem.PageNodeId == except.PageNodeId)) continue;

                openQueue.Enqueue(elem);
                count++;
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("対象のエレメントをキューに追加完了");

            // Number of elements queued by this call, which is only used for logging.
            return count;
        }

        /// <summary>
        /// 配線要素の先を探索する。
        /// [事前条件]この引数のstartと同じ配線要素について、procが実行されています。
        /// </summary>
        /// <param name="conn">DBコネクション</param>
        /// <param name="start">配置を起点となる配線要素</param>
        /// <param name="proc">探索条件に従って、連結確立</param>
        /// <returns>処理成否（trueはキャンセルではない。falseはキャンセル）</returns>
        public bool SearchWire(DBConnection conn, WireElement start, Func<WireElement, bool> proc)
        {
            // This is the only path that returns false. Once started, the walk always ends by
            // returning true, even when the callback threw or stopped some branches.
            if (conn == null || start == null || proc == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Warn("引数の不正 (null)");
                return false;
            }
            
            var sw = new Stopwatch();
            sw.Start();

            // closed holds elements already passed to proc, open is the FIFO queue that makes the
            // walk breadth-first, and searched holds endpoints already queried.
            var closed = new HashSet<WireElement>();
            var open = new Queue<WireElement>();
            var searched = new HashSet<PagePoint2d>();
            
            // The start element is processed first, so proc is called on it too.
            open.Enqueue(start);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("配線要素処理起点 : handle={0}", start.Handle);
            var count = 0;
            while (0 < open.Count)
            {
                var elem = open.Dequeue();
                var dbElem = elem as DBWireElement;
                // Elements queued more than once are handled only the first time they are
                // dequeued.
                if (closed.Contains(elem)) continue;

                // Starts as true, so if proc throws, the error is logged and the element's ends
                // are still expanded.
                var isEndAccessed = true;
                try
                {
                    isEndAccessed = proc(elem);
                    count++;
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("配線要素処理適用 : handle={0}", elem.Handle);
                }
                catch (Exception exc)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Error("配線要素に対する処理適用エラー：処理続行", exc);
                }

                // The element is closed even when proc threw, so proc is never retried on it.
                closed.Add(elem);

                // A false return from proc stops the walk at this element only; the rest of the
                // queue is still processed.
                if (!isEndAccessed) continue;

                // クエリ減らして早くするため、手動でクエリして端子判定
                string from = null,to = null;
                // Only DBWireElement carries end handles. For any other element type, from and to
                // stay null, so both ends of every link are searched.
                if (dbElem != null)
                {
                    // Returns true when the handle names a wire element on the same page; an empty
                    // or null handle returns false.
                    Func<string, bool> checkExistFunc = (symhandle =>
                    {
                        if (string.IsNullOrEmpty(symhandle)) return false;

                        // 指定ハンドルの配線要素が存在するか確認
                        var queryTemp = $"SELECT Handle FROM DWG_WireElement WHERE Handle = '{StringUtils.EscapeSql(symhandle)}' AND PageNodeId = {dbElem.PageNodeId}";
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルからのHandle取得開始");
                        var tableTemp = conn.Execute(queryTemp);
                        EVNETOApp.SystemManager.Instance.LOGGER.Info("DWG_WireElementテーブルからのHandle取得完了");
                        if (tableTemp.Rows.Count > 0) return true;

                        return false;
                    });

                    // 端子シンボルが存在していたら、探索を止める
                    from = dbElem.FromHandle;
                    to = dbElem.ToHandle;

                    // An end whose handle is another wire element is cleared and stays searchable.
                    // An end whose non-empty handle is not a wire element stays set and blocks the
                    // search on that side.
                    if (checkExistFunc(from)) { from = null; }
                    if (checkExistFunc(to)) { to = null; }
                }
                

                // The from/to blocks found above apply to every link row, including rows picked up
                // through the signal code.
                foreach (var link in GetLinks(conn, elem))
                {
                    var pos = link.Key;
                    if (!string.IsNullOrEmpty(from)) { pos = null; }
                    // Each point is queried at most once per walk, even when several elements
                    // share it.
                    if (pos != null && !searched.Contains(pos))
                    {
                        var count2 = this.SearchByPoint(conn, pos, open, closed, start);

                        searched.Add(pos);

                        EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("From端点側追加配線要素数 : count={0} (handle={1})", count2, elem.Handle);
                    }

                    pos = link.Value;
                    if (!string.IsNullOrEmpty(to)) { pos = null; }
                    if (pos != null && !searched.Contains(pos))
                    {
                        var count2 = this.SearchByPoint(conn, pos, open, closed, start);

                        searched.Add(pos);

                        EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("To端点側追加配線要素数 : count={0} (handle={1})", count2, elem.Handle);
                    }
                }
            }

            sw.Stop();
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("連結配線処理：処理数={0}, 処理時間={1} [msec]", count, sw.ElapsedMilliseconds);
            return true;
        }

        /// <summary>
        /// 連結配線要素の探索（非再帰・幅優先）
        /// 起点の配線要素を基に連結配線要素を探索を実施します
        /// </summary>
        /// <param name="start">起点配線要素</param>
        /// <param name="proc">探索時に都度呼ばれるメソッド（引数は配線要素）</param>
        public void SearchWire(WireElement start, Func<WireElement, bool> proc)
        {
            if (start == null || proc == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Warn("引数の不正 (null)");
                return;
            }

            if (_dbPath == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Warn("DBファイルのパスが与えられていません。DBファイルのパスか、DBConnectionのいずれかが必要です。");
                return;
            }

            // The connection is opened only for this walk and disposed when it ends.
            using (DBConnection conn = new DBConnection())
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("DBパスに接続開始");
                conn.Connect(_dbPath, true);
                EVNETOApp.SystemManager.Instance.LOGGER.Info("DBパスに接続完了");

                SearchWire(conn, start, proc);
            }
        }

        /// <summary>
        /// 連結配線要素の取得
        /// 起点の割線要素の接続情報を基に連結は線要素取得を実施します
        /// </summary>
        /// <param name="start">起点配線要素</param>
        /// <returns>連結配線要素の群</returns>
        public IList<WireElement> GetWire(WireElement start)
        {
            // Elements are collected in visit order with the start first. The list is empty when
            // start is null or no database path was given.
            List<WireElement> links = new List<WireElement>();

            Func<WireElement, bool> proc = (WireElement element) =>
            {
                links.Add(element);
                return true;
            };

            this.SearchWire(start, proc);

            return links;
        }
    }
}
