/*
 * Reads project tree nodes, page save paths and per-node style settings from a SQLite work
 * database through DBConnection.Execute, and turns DataTable rows into NodeId, BaseNode and style
 * objects. GetNodeId is the shared building block: it reads one CONF_ProjectTree row and recurses
 * up ParentNodeId, so each NodeId it returns carries its full ancestor chain. GetAllNodeIds,
 * GetJogaiAllNodeIds and GetNode all reuse it. The three style readers return a
 * default-constructed object when no row matches or an error is caught. As a side effect they may
 * add missing columns to CONF_StyleSenban or CONF_StyleSymbol, or insert missing default keys into
 * CONF_Common. Each method takes its connection from the caller, and the class holds no state of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;

namespace EVNETO.ProjectObject
{
    /// <summary>
    /// Work DB操作用ツールクラス
    /// </summary>
    public static class WorkDbTool
    {
        /// <summary>
        /// ノードIDから所属ツリーの情報を読込む
        /// </summary>
        /// <param name="nodeId">検索対象のノードID</param>
        /// <returns>ツリーを構成するNodeId</returns>
        public static NodeId GetNodeId(DBConnection db, long nodeId)
        {

            // nodeId is a long, so the interpolated text is a plain number; if several rows share
            // the id, only the first one below is used.
            string sql =  string.Format($"SELECT NodeName, Kind, ParentNodeId FROM CONF_ProjectTree WHERE NodeId={nodeId}");
            SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルのNodeName, Kind, ParentNodeIdの値を取得開始");
            DataTable dt = db.Execute(sql);
            SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルのNodeName, Kind, ParentNodeIdの値を取得完了");

            // An unknown id gives zero rows and ends in the ArgumentException below. Because the
            // method recurses on parents, a ParentNodeId pointing to a missing row anywhere up the
            // chain also throws, out of the top-level call.
            if (dt.Rows.Count > 0)
            {
                // Id comes from the argument, not the row. Kind comes back from SQLite as a long
                // and is cast straight to the enum; a value with no matching member still casts
                // without error.
                var r = new NodeId()
                {
                    Id = nodeId,
                    Type = (NodeId.NodeObjectType)dt.Rows[0].Field<long>("Kind"),
                    Name = dt.Rows[0].Field<string>("NodeName"),
                };

                SystemManager.Instance.LOGGER.DebugFormat("取得ノード Id={0} : Type={1} : Name={2}", r.Id, r.Type, r.Name);

                // Read as a non-nullable long. A value of 0 or below marks a node with no parent.
                long parenodeId = dt.Rows[0].Field<long>("ParentNodeId");

                // 親ノード
                if (parenodeId > 0)
                {
                    // Builds the chain one query per ancestor. For example, node 12 with parent 5,
                    // whose ParentNodeId is 0, yields NodeId{12, Parent = NodeId{5, Parent =
                    // null}}.
                    var parent = WorkDbTool.GetNodeId(db, parenodeId);
                    r.Parent = parent;
                }

                return r;
            }
            else
            {
                throw new ArgumentException("nodeId が不正です");
            }
        }

        /// <summary>
        /// 全ノードIDを読込む
        /// </summary>
        /// <returns>ツリーノードIDイテレータ</returns>
        public static IEnumerable<NodeId> GetAllNodeIds(DBConnection db)
        {
            SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルのNodeId, NodeName, Kind, ParentNodeIdの値を取得開始");
            // Only rows with Kind = 2 are listed; other kinds appear only as parents.
            DataTable dt = db.Execute("SELECT NodeId, NodeName, Kind, ParentNodeId FROM CONF_ProjectTree WHERE Kind = 2");
            SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルのNodeId, NodeName, Kind, ParentNodeIdの値を取得完了");

            // Select is lazy, so rows are projected into (NodeId, raw ParentNodeId) pairs only
            // when the foreach below enumerates them. The raw parent id is carried alongside so
            // the parent can be resolved after the row is built.
            var rows = dt.AsEnumerable().Select(rec =>
            {
                var id = new NodeId()
                {
                    Id = rec.Field<long>("NodeId"),
                    Type = (NodeId.NodeObjectType)rec.Field<long>("Kind"),
                    Name = rec.Field<string>("NodeName"),
                };

                return new Tuple<NodeId, long>(id, rec.Field<long>("ParentNodeId"));
            });

            // Results are copied into a List, so the returned sequence is already materialised.
            // Each row with a parent costs one extra query per ancestor: 10 rows at depth 3 mean
            // 30 further queries.
            var r = new List<NodeId>();
            foreach (var x in rows)
            {
                NodeId id = x.Item1;

                // A parent id of 0 or below leaves Parent null. Otherwise GetNodeId loads the
                // whole ancestor chain, and an ArgumentException there aborts the entire listing.
                if (x.Item2 > 0)
                {
                    var parent = WorkDbTool.GetNodeId(db, x.Item2);
                    id.Parent = parent;
                }
                r.Add(id);
            }

            return r;
        }

        /// <summary>
        /// 除外親フラグ＝１を読込むの全ノードIDを読込む
        /// </summary>
        /// <returns>除外親フラグ＝１ツリーノードIDイテレータ</returns>
        public static IEnumerable<NodeId> GetJogaiAllNodeIds(DBConnection db)
        {
            // Same projection as GetAllNodeIds, narrowed further to JogaiFlg = 1, and with no
            // logging around the query.
            var rows = db.Execute("SELECT NodeId, NodeName, Kind, ParentNodeId FROM CONF_ProjectTree WHERE Kind = 2 and JogaiFlg = 1").AsEnumerable().Select(rec =>
            {
                var id = new NodeId()
                {
                    Id = rec.Field<long>("NodeId"),
                    Type = (NodeId.NodeObjectType)rec.Field<long>("Kind"),
                    Name = rec.Field<string>("NodeName"),
                };
                return new Tuple<NodeId, long>(id, rec.Field<long>("ParentNodeId"));
            });

            // Resolves parents exactly as GetAllNodeIds does: one GetNodeId chain per row whose
            // parent id is above 0.
            var r = new List<NodeId>();
            foreach (var x in rows)
            {
                NodeId id = x.Item1;

                if (x.Item2 > 0)
                {
                    var parent = WorkDbTool.GetNodeId(db, x.Item2);
                    id.Parent = parent;
                }
                r.Add(id);
            }

            return r;
        }

        /// <summary>
        /// ページノード ID と保存パスとの Dictionary を取得する。
        /// </summary>
        /// <param name="pageNodeIds">対象とするページノード ID 一覧。省略した場合は全件</param>
        /// <returns>ページノード ID と保存パスの Dictionary</returns>
        public static IDictionary<long, string> GetPagePaths(DBConnection db, IEnumerable<long> pageNodeIds)
        {
            // Null or empty input gives an empty dictionary without touching the database;
            // GetAllPagePaths is the method that reads every row. This check also keeps the query
            // below from being built as "IN ()".
            if (pageNodeIds == null || !pageNodeIds.Any())
            {
                return new Dictionary<long, string>();
            }

            // The ids are joined with commas, so {3, 7, 9} becomes "WHERE NodeId IN (3,7,9)". Ids
            // with no CONF_StylePage row are simply absent from the result.
            var sql = string.Format($"SELECT NodeId, SavePath FROM CONF_StylePage WHERE NodeId IN ({string.Join(",", pageNodeIds)})");
            var initScale = db.Execute(sql);

            // Repeated ids in the input are harmless because IN matches each row once, but two
            // table rows with the same NodeId make ToDictionary throw.
            return initScale.AsEnumerable().ToDictionary(rec => rec.Field<long>("NodeId"), rec => rec.Field<string>("SavePath"));
        }

        /// <summary>
        /// 全ページノードと保存パスを取得する
        /// </summary>
        /// <returns>全ページノードと保存パス</returns>
        public static IDictionary<long, string> GetAllPagePaths(DBConnection db)
        {
            SystemManager.Instance.LOGGER.Info("CONF_StylePageテーブルからNodeId, SavePathの値を取得する直前");
            DataTable result = db.Execute("SELECT NodeId, SavePath FROM CONF_StylePage");
            SystemManager.Instance.LOGGER.Info("CONF_StylePageテーブルからNodeId, SavePathの値を取得完了");

            // Reads every CONF_StylePage row; a NodeId that appears twice in the table makes
            // ToDictionary throw ArgumentException.
            return result.AsEnumerable().ToDictionary(rec => rec.Field<long>("NodeId"), rec => rec.Field<string>("SavePath"));
        }

        /// <summary>
        /// ノード情報取得
        /// </summary>
        /// <returns>取得ノード情報</returns>
        public static BaseNode GetNode(this DBConnection db, long nodeId)
        {
            // Declared as an extension method, so callers can also write db.GetNode(nodeId).
            SystemManager.Instance.LOGGER.InfoFormat("ノードの取得 DBパス={0} ： ノードIndex={1}",db.Path, nodeId);
            // Throws ArgumentException for an unknown id before any node object is created.
            var id = WorkDbTool.GetNodeId(db, nodeId);
            BaseNode node = null;
            // Any Type other than Project, Folder or Page leaves node null; null is then logged
            // and returned without calling Load.
            switch(id.Type)
            {
                case NodeId.NodeObjectType.Project:
                    node = new ProjectNode();
                    break;
                case NodeId.NodeObjectType.Folder:
                    node = new FolderNode();
                    break;
                case NodeId.NodeObjectType.Page:
                    node = new PageNode();
                    break;
            }

            if (node != null)
            {
                // The node gets its id, with the parent chain already resolved, before Load reads
                // the rest of its data from db.
                node.Id = id;
                node.Load(db);
            }
            SystemManager.Instance.LOGGER.InfoFormat("取得ノード={0}", node == null ? "null" : node.Name);
            return node;
        }

        /// <summary>
        /// プロジェクトノード情報取得
        /// </summary>
        /// <returns>取得ノード情報</returns>
        public static ProjectNode GetProjectNode(DBConnection db)
        {
            SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルからNodeId, NodeNameの値を取得する直前");
            // Takes the Kind = 0 row with the lowest NodeId. If several such rows exist, LIMIT 1
            // means the others are ignored.
            DataTable result = db.Execute("SELECT NodeId, NodeName FROM CONF_ProjectTree WHERE Kind = 0 ORDER BY NodeId LIMIT 1");
            SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルからNodeId, NodeNameの値を取得完了");
            // A database with no project row is treated as fatal: the failure is logged and a
            // plain Exception is thrown, unlike the ArgumentException from GetNodeId.
            if (result.Rows.Count == 0)
            {
                SystemManager.Instance.LOGGER.Fatal("ProjectNodeの検索結果が０件");
                throw new Exception("ProjectNodeの取得失敗");
            }

            var row = result.Rows[0];
            // Type is fixed to Project because the query already filtered on Kind = 0.
            // ParentNodeId is not read, so Parent stays unset and no recursion happens.
            var id = new NodeId()
            {
                Id = row.Field<long>("NodeId"),
                Type = NodeId.NodeObjectType.Project,
                Name = row.Field<string>("NodeName")
            };

            var node = new ProjectNode();    //インスタンスの生成
            node.Id = id;
            node.Load(db);
            SystemManager.Instance.LOGGER.InfoFormat("取得ノード={0}", node.Name);
            return node;
        }

        /// <summary>
        /// 線番スタイル取得
        /// </summary>
        /// <returns>取得スタイル情報</returns>
        public static StyleLineNumber GetStyleLineNumber(DBConnection db, long nodeId)
        {
            // This object is returned whether or not a row exists or an error is caught, so
            // callers always receive a non-null style.
            StyleLineNumber style = new StyleLineNumber();
            try
            {
                string sql = string.Format($"SELECT * FROM CONF_StyleSenban WHERE NodeId={nodeId};");
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルから値を取得開始");
                DataTable result = db.Execute(sql);
                SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルから値を取得完了");

                if (result.Rows.Count > 0)
                {
                    var row = result.Rows[0];
                    style.Prefix = row.Field<string>("Prefix");
                    // SQLite integers come back as long and are narrowed by unchecked casts to int
                    // or short, so stored values are expected to fit those ranges.
                    style.StartNumber = (int)row.Field<long>("StartNumber");
                    style.Suffix = row.Field<string>("Suffix");
                    style.Countup = (short)row.Field<long>("Countup");
                    style.Rotate = (short)row.Field<long>("Rotate");
                    // The Position property is filled from the column named Positional.
                    style.Position = (short)row.Field<long>("Positional");
                    style.Deployment = (short)row.Field<long>("Deployment");
                    style.AngleV = (short)row.Field<long>("AngleV");
                    style.Offset = row.Field<double>("Offset");
                    style.Digits = (short)row.Field<long>("Digits");
                    // Radian and TextHeight have their own try block. If either column is absent,
                    // Field throws and the catch adds both columns with default 0. The current row
                    // still lacks them, so this call keeps the defaults, and later reads find the
                    // columns.
                    try
                    {
                        style.Radian = (double)row.Field<double>("Radian");
                        style.TextHeight = (double)row.Field<double>("TextHeight");
                    }
                    catch (Exception)
                    {
                        // NOT NULL DEFAULT 0 gives every existing row a value of 0 in the new
                        // column.
                        string sqldate = string.Format($"ALTER TABLE CONF_StyleSenban ADD Radian double NOT NULL DEFAULT 0;");
                        string sqldate2 = string.Format($"ALTER TABLE CONF_StyleSenban ADD TextHeight double NOT NULL DEFAULT 0;");
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルにRadian行を追加開始");
                        db.Execute(sqldate);
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルにRadian行を追加完了");
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルにTextHeight行を追加開始");
                        db.Execute(sqldate2);
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルにTextHeight行を追加完了");
                    }
                    // Format is handled apart from the Radian/TextHeight pair, so a missing Format
                    // column is added on its own. It is TEXT with no default, so existing rows
                    // read NULL.
                    try
                    {
                        style.Format = row.Field<string>("Format");
                    }
                    catch (Exception)
                    {
                        string sqldate = string.Format($"ALTER TABLE CONF_StyleSenban ADD Format TEXT;");
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルにText行を追加開始");
                        db.Execute(sqldate);
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSenbanテーブルにText行を追加完了");
                    }
                    // Columns are only added when a row exists for nodeId, because all of this
                    // sits inside the row-count check.
                    SystemManager.Instance.LOGGER.InfoFormat("End 接頭={0}:開始番号={1}:接尾={2}:増分={3}:回転={4}:位置={5}:配置H={6}::配置V={7}:オフセット={8}:桁数={9}:",
                                                         style.Prefix,
                                                         style.StartNumber,
                                                         style.Suffix,
                                                         style.Countup,
                                                         style.Rotate,
                                                         style.Position,
                                                         style.Deployment,
                                                         style.AngleV,
                                                         style.Offset,
                                                         style.Digits);
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged and swallowed, and the style is returned with
                // whatever fields were set before the error.
                SystemManager.Instance.LOGGER.Error("線番スタイル読み込みエラー", ex);
            }
            return style;
        }

        /// <summary>
        /// 器具、線番等のスタイル情報取得
        /// </summary>
        /// <returns>取得スタイル情報</returns>
        public static StyleType GetStyleType(DBConnection db, long nodeId)
        {
            // Same contract as GetStyleLineNumber: a default object comes back when no row exists
            // or an exception is caught.
            StyleType style = new StyleType();
            try
            {
                string sql = string.Format($"SELECT * FROM CONF_StyleType WHERE NodeId={nodeId};");
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                SystemManager.Instance.LOGGER.Info("CONF_StyleTypeテーブルの値を取得開始");
                DataTable dtStyleType = db.Execute(sql);
                SystemManager.Instance.LOGGER.Info("CONF_StyleTypeテーブルの値を取得完了");

                if (dtStyleType.Rows.Count > 0)
                {
                    var row = dtStyleType.Rows[0];
                    style.NumberOrder = (int)row.Field<long>("NumberOrder");
                    style.LocTE = row.Field<string>("LocTE");
                    // LocTI and LocCI are always set to empty strings rather than read from the
                    // row.
                    style.LocTI = string.Empty;
                    style.LocCE = row.Field<string>("LocCE");
                    style.LocCI = string.Empty;
                    style.LocSpan = row.Field<double>("LocSpan");
                }

                // CONF_Common is a key/value table that does not depend on nodeId. It is read even
                // when no CONF_StyleType row exists.
                string sqlComon = string.Format($"SELECT Key, Value FROM CONF_Common;");
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sqlComon);
                SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのKey, Valueの値を取得開始");
                DataTable dtCommonStyle = db.Execute(sqlComon);
                SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのKey, Valueの値を取得完了");

                // This wraps the table as fetched, so the Any checks below see the rows read here
                // and not rows inserted afterwards.
                var row_commons = dtCommonStyle.AsEnumerable();

                // The key comparison ignores case (ignoreCase is true).
                bool isExsit_ConnectPointShape = row_commons.Any(r => String.Compare(r["Key"].ToString(), "ConnectPointShape", true) == 0);
                if (!isExsit_ConnectPointShape)
                {
                    // The presence of ConnectPointShape alone decides whether all three keys are
                    // inserted. The values come from the freshly constructed style, so they equal
                    // its constructor defaults. The three statements run in a single Execute call,
                    // separated by semicolons.
                    string sqldate = $"INSERT INTO CONF_Common (Key, Value) VALUES ('ConnectPointShape', '{style.ConnectPointShape}');"
                                   + $"INSERT INTO CONF_Common (Key, Value) VALUES ('ConnectPointSize', '{style.ConnectPointSize}');"
                                   + $"INSERT INTO CONF_Common (Key, Value) VALUES ('JumpSymbolRadius', '{style.JumpSymbolRadius}');";

                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルにConnectPointShape、ConnectPointSize、JumpSymbolRadiusの規定値を挿入開始");
                    db.Execute(sqldate);
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルにConnectPointShape、ConnectPointSize、JumpSymbolRadiusの規定値を挿入完了");
                }

                // Each key group is checked independently, so a missing group is seeded once and
                // later calls find it present.
                bool isExsit_ContactTablePageType = row_commons.Any(r => String.Compare(r["Key"].ToString(), "ContactTablePageType", true) == 0);
                if (!isExsit_ContactTablePageType)
                {
                    string sqldate = $"INSERT INTO CONF_Common (Key, Value) VALUES ('ContactTablePageType', '{style.ContactTablePageType}');";
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにContactTablePageTypeKeyの値を挿入開始");
                    db.Execute(sqldate);
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにContactTablePageTypeKeyの値を挿入完了");
                }

                bool isExsit_CableTerminalExternal = row_commons.Any(r => String.Compare(r["Key"].ToString(), "CableTerminalExternal", true) == 0);
                if (!isExsit_CableTerminalExternal)
                {
                    // Single quotes are doubled to form valid SQL string literals, so a'b is
                    // stored via 'a''b'. A null value interpolates as nothing and is stored as ''.
                    string sqldate = $"INSERT INTO CONF_Common (Key, Value) VALUES ('CableTerminalExternal', '{style.CableExternal?.Replace("'", "''")}');"
                                + $"INSERT INTO CONF_Common (Key, Value) VALUES ('CableTerminalInternal', '{style.CableInternal?.Replace("'", "''")}');";
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにCableTerminalExternalKeyの値を挿入開始");
                    db.Execute(sqldate);
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにCableTerminalExternalKeyの値を挿入完了");
                }
                //ツイストシンボルの幅
                bool isExsit_TwistSymbolWidth = row_commons.Any(r => String.Compare(r["Key"].ToString(), "TwistSymbolWidth", true) == 0);
                if (!isExsit_TwistSymbolWidth)
                {
                    string sqldate = $"INSERT INTO CONF_Common (Key, Value) VALUES ('TwistSymbolWidth', '{style.TwistSymbolWidth}');";
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにTwistSymbolWidthKeyの値を挿入開始");
                    db.Execute(sqldate);
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにTwistSymbolWidthKeyの値を挿入完了");
                }

                bool isExsit_IgnoreCableTerminal = row_commons.Any(r => String.Compare(r["Key"].ToString() , "IgnoreCableTerminal", true) == 0);
                if (!isExsit_IgnoreCableTerminal)
                {
                    // The bool is stored as 1 or 0 and read back below as Convert.ToInt32(value)
                    // != 0.
                    string sqldate = $"INSERT INTO CONF_Common (Key, Value) VALUES ('IgnoreCableTerminal', '{(style.IgnoreCableTerminal == true ? 1 : 0)}');";
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにIgnoreCableTerminalの値を挿入開始");
                    db.Execute(sqldate);
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにIgnoreCableTerminalの値を挿入完了");
                }


                bool isExsit_XrefStyle = row_commons.Any(r => String.Compare(r["Key"].ToString(), "XrefStyle", true) == 0);
                if (!isExsit_XrefStyle)
                {
                    // XrefStyle is seeded the same way, from the constructor default.
                    string sqldate = $"INSERT INTO CONF_Common (Key, Value) VALUES ('XrefStyle', '{style.XrefStyle}');";
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにXrefStyleの値を挿入開始");
                    db.Execute(sqldate);
                    SystemManager.Instance.LOGGER.Info("CONF_CommonテーブルのValuesにXrefStyleの値を挿入完了");
                }

                // Iterates the rows read before any inserts. Keys inserted just above are not
                // here, so the style keeps its constructor defaults for them, and those equal the
                // inserted values.
                foreach (var row_common in dtCommonStyle.Rows)
                {

                    string value = ((DataRow)row_common)["Value"].ToString();

                    // Keys with no case are ignored. A value that fails to convert throws, is
                    // caught below, and leaves the keys after it unread.
                    switch (((DataRow)row_common)["Key"].ToString())
                    {
                        case "ZuwakuGrid":
                            style.ZuwakuGrid = Convert.ToInt32(value);
                            break;
                        case "XrefStyle":
                            style.XrefStyle = Convert.ToInt32(value);
                            break;
                        case "WireCross":
                            style.WireCross = Convert.ToInt32(value);
                            break;
                        case "WireTMark":
                            style.WireTMark = Convert.ToInt32(value);
                            break;
                        case "OverlapString":
                            style.OverlapString = Convert.ToInt32(value);
                            break;
                        case "ConnectPointShape":
                            style.ConnectPointShape = Convert.ToInt32(value);
                            break;
                        case "ConnectPointSize":
                            style.ConnectPointSize = Convert.ToDouble(value);
                            break;
                        case "JumpSymbolRadius":
                            style.JumpSymbolRadius = Convert.ToDouble(value);
                            break;
                        case "ContactTablePageType":
                            style.ContactTablePageType = Convert.ToInt32(value);
                            break;
                        case "CableTerminalExternal":
                            style.CableExternal = value;
                            break;
                        case "CableTerminalInternal":
                            style.CableInternal = value;
                            break;
                        case "TwistSymbolWidth":
                            style.TwistSymbolWidth = Convert.ToDouble(value);
                            break;
                        case "IgnoreCableTerminal":
                            // Any non-zero integer counts as true; for example "0" gives false and
                            // "1" gives true.
                            style.IgnoreCableTerminal = Convert.ToInt32(value) != 0;
                            break;
                    }
                }


                SystemManager.Instance.LOGGER.InfoFormat("End 器具、線番の順序={0}:図枠表示={1}:XREF形式={2}:ロケーションシンボルパス={3}:配線交差={4}:配線T時={5}:指定行に入らない={6}",
                                     style.NumberOrder,
                                     style.ZuwakuGrid,
                                     style.XrefStyle,
                                     style.LocTE,
                                     style.WireCross,
                                     style.WireTMark,
                                     style.OverlapString);
            }
            catch (Exception ex)
            {
                // Only the exception is logged, and the partly filled style is still returned.
                SystemManager.Instance.LOGGER.Error(ex);
            }
            return style;
        }

        /// <summary>
        /// シンボルスタイル情報取得
        /// </summary>
        /// <returns>取得スタイル情報</returns>
        public static StyleSymbol GetStyleSymbol(DBConnection db, long nodeId)
        {
            // A default object is returned when no row exists or an exception is caught.
            StyleSymbol style = new StyleSymbol();
            try
            {
                string sql = string.Format($"SELECT * FROM CONF_StyleSymbol WHERE NodeId={nodeId};");
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                SystemManager.Instance.LOGGER.Info("CONF_StyleSymbolテーブルの値を取得開始");
                DataTable result = db.Execute(sql);
                SystemManager.Instance.LOGGER.Info("CONF_StyleSymbolテーブルの値を取得完了");
                if (result.Rows.Count > 0)
                {
                    var row = result.Rows[0];
                    // Stored as an integer, where any non-zero value means true.
                    long Topped = row.Field<long>("Topped");
                    style.Topped = Topped == 0 ? false : true;

                    //書式（リファレンス）設定する。
                    try
                    {
                        // If the XrefFormat column is absent, the catch below adds it as TEXT.
                        // XrefFormat then keeps its default for this call, and later reads find
                        // the column, with NULL in existing rows.
                        style.XrefFormat = row.Field<string>("XrefFormat");
                    }
                    catch (Exception)
                    {
                        //カラム名「XrefFormat」がない場合、カラムを追加
                        string sqldate = string.Format($"ALTER TABLE CONF_StyleSymbol ADD XrefFormat TEXT;");
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSymbolテーブルのXrefFormat行を追加開始");
                        db.Execute(sqldate);
                        SystemManager.Instance.LOGGER.Info("CONF_StyleSymbolテーブルのXrefFormat行を追加完了");
                    }
                }
                // Logged even when no row matched, in which case it shows the default values.
                SystemManager.Instance.LOGGER.InfoFormat("End 上詰め={0}:書式（リファレンス）={1}", style.Topped, style.XrefFormat);

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers cannot tell a failed read from a
                // missing row.
                SystemManager.Instance.LOGGER.Error("シンボルスタイル読み込みエラー", ex);
            }
            return style;
        }


    }
}
