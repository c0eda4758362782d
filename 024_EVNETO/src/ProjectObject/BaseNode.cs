/*
 * Models one node of a project tree stored in an SQLite work database, keeping its identity,
 * description, attribute values, four style objects and its children's ids in fields that mirror
 * rows of the CONF_ tables keyed by Id.Id. Save writes the tree row first, takes the new row
 * number from SQLITE_SEQUENCE into Id, and only then writes the attribute and style rows under
 * that number before shifting the order numbers of other rows. Load checks the format version,
 * then reads the common setting, the tree row, the direct children, the attributes and the styles,
 * creating and backfilling the symbol style table when a database lacks it. Update rewrites the
 * existing rows in place, inserting an attribute row only when none exists. GetAllChildren walks
 * the subtree through NodeId.GetObject for callers such as isOpened, and subclasses supply
 * deletion through InternalDelete and InternalRemove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVNETO.Common;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using EVNETO.Common.Utility;
using System.Windows;
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Common.SQLite;
using EVNETO.Properties;
using System.Collections;
using EVNETOApp = EVNETO.Common.EVNETOApp;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.ProjectObject
{  
    /// <summary>
    /// Each row this class reads or writes is matched by Id.Id, except the CONF_Common rows, which
    /// carry no NodeId and so hold settings shared by the whole project database.
    /// </summary>
    public abstract class BaseNode
    {
        /// <summary>
        /// Null until a subclass or the copy constructor assigns it; Name, GetAllChildren and every
        /// database method dereference it, so it must be set first. InsertProjectTreeDb overwrites
        /// its Id with the new row number.
        /// </summary>
        public NodeId Id = null;
        public string Name
        {
            // Name has no storage of its own, so setting it changes the Name of the NodeId object,
            // and every holder of that same NodeId instance sees the new name.
            get { return Id.Name; } set { Id.Name = value; }
        }
        /// <summary>
        /// Written into and read back from the Description column of this node's CONF_ProjectTree
        /// row, escaped and quoted as text.
        /// </summary>
        public string Description = "";

        /// <summary>
        /// Stored in CONF_Common under the key 'Standard'; that UPDATE has no NodeId condition, so
        /// the value belongs to the whole project database rather than to this node.
        /// </summary>
        public string Standard = "";
        public const string wireStyleInfoName = "*";

        /// <summary>
        /// Its InfoList maps by position onto the columns Info_1 to Info_50 of CONF_Attribute, so
        /// index 0 is Info_1 and index 49 is Info_50.
        /// </summary>
        public EVNETO.Common.Attribute.AttributeInfo Info = null;

        /// <summary>
        /// Persisted in CONF_StyleSenban, one row per NodeId.
        /// </summary>
        public StyleLineNumber StyleLineNumber = new StyleLineNumber();
        /// <summary>
        /// Persisted partly in this node's CONF_StyleType row and partly in project-wide
        /// CONF_Common keys written by UpdateStyleTypeDB.
        /// </summary>
        public StyleType StyleType = new StyleType();
        /// <summary>
        /// Persisted in CONF_StyleContactTable, one row per NodeId.
        /// </summary>
        public StyleContactTable StyleContactTable = new StyleContactTable();
        /// <summary>
        /// Persisted in CONF_StyleSymbol, whose NodeId primary key allows only one row per node.
        /// </summary>
        public StyleSymbol StyleSymbol = new StyleSymbol();

        /// <summary>
        /// Holds ids only; LoadChild fills it in ascending OrderNo order and GetAllChildren
        /// resolves each entry through GetObject while walking.
        /// </summary>
        public List<NodeId> Children = new List<NodeId>();

        /// <summary>
        /// Stays -1 until LoadProjectTreeDB reads OrderNo; Save inserts it as this row's OrderNo
        /// and ReNumberOrder uses it as the lower bound of the rows it shifts.
        /// </summary>
        public long Order = -1;
        /// <summary>
        /// Read from the tree row; rows whose JogaiFlg is nonzero are skipped by LoadChild and left
        /// unchanged by ReNumberOrder. InsertProjectTreeDb always writes 0 and UpdateProjectTreeDB
        /// never writes this column.
        /// </summary>
        public bool JogaiFlg = false;

        /// ------------------------------------------------------------
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected BaseNode()
        {
            // Id stays null here, so the caller has to assign one before Name or any database
            // method is used.
            Info = new EVNETO.Common.Attribute.AttributeInfo();
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="node">コピー元ノード</param>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected BaseNode(BaseNode node)
        {
            // The source's NodeId is passed to a new NodeId, so the copy holds its own NodeId
            // object and renaming the copy through Name does not go through the source's instance.
            Id = new NodeId(node.Id);
            // Info is copied like the styles, so attribute edits stay in one node. Order is not
            // copied and stays -1.
            Info = new EVNETO.Common.Attribute.AttributeInfo { InfoID = node.Info.InfoID, BaseID = node.Info.BaseID, InfoName = node.Info.InfoName, InfoList = new List<string>(node.Info.InfoList) };
            Description = node.Description;
            Standard = node.Standard;
            JogaiFlg = node.JogaiFlg;
            // Each style object is built with its own constructor from the source's style, so the
            // copy holds a separate instance rather than the source's reference.
            this.StyleLineNumber = new StyleLineNumber(node.StyleLineNumber);
            this.StyleType = new StyleType(node.StyleType);
            this.StyleContactTable = new StyleContactTable(node.StyleContactTable);
            this.StyleSymbol = new StyleSymbol(node.StyleSymbol);
            // Each child id is wrapped in a new NodeId in the same order, so the copied Children
            // list can be changed without touching the source list.
            foreach (NodeId child in node.Children)
            {
                Children.Add(new NodeId(child));
            }
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      開かれている可能性のあるファイルのチェック
        /// </summary>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public virtual bool isOpened()
        {
            //-----------------------
            //判断材料を作る
            //-----------------------
            List<string> paths = new List<string>();
            // Walks every page and folder below this node; only entries whose object is a PageNode
            // add a drawing path, so folders and ids that resolve to null are dropped by the
            // as-cast and null check.
            foreach (NodeId id in GetAllChildren())
            {
                PageNode page = id.GetObject() as PageNode;
                if (page != null)
                {
                    paths.Add(page.GetDwgFullPath());
                }
            }
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("{0}個ファイルが開いているか？", paths.Count);

            //--------------------
            //調査開始
            //--------------------
            foreach (Document acDoc in Application.DocumentManager)
            {
                // List.Contains uses ordinal string equality, so a drawing counts as open only
                // when its Database.Filename matches GetDwgFullPath character for character,
                // including case.
                if (paths.Contains(acDoc.Database.Filename))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("DWGファイルは開いている。{0}", acDoc.Database.Filename);
                    // Stops at the first open document whose file belongs to this subtree; true
                    // means at least one page drawing below this node is open.
                    return true;
                }
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("DWGファイルは全て閉じている。");
            // Also reached when no page exists below this node, since the path list is then empty
            // and nothing can match.
            return false;
        }        

        /// ------------------------------------------------------------
        /// <summary>
        ///     現在選択されているノードを頂点とした子世代を取得します。
        /// </summary>
        /// <returns>子世代</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public IEnumerable<NodeId> GetAllChildren()
        {
            // Iterative walk with an explicit stack; the start node itself is never yielded. For
            // each popped node its pages are yielded first, then each folder is yielded and
            // pushed, so the last folder pushed is explored first. Example: root has page P and
            // folders F1, F2, where F1 holds page A and F2 holds page B; the sequence is P, F1,
            // F2, B, A. Children of other types are neither yielded nor descended into.
            Stack<NodeId> nodes = new Stack<NodeId>();
            nodes.Push(Id);
            while (nodes.Count > 0)
            {
                // GetObject can give null, and then that node's subtree is skipped without error.
                // Being an iterator, the walk runs only while a caller enumerates it, so it sees
                // the tree as it is at enumeration time.
                BaseNode node = nodes.Pop().GetObject();
                if (node != null)
                {
                    //フォルダ取得
                    NodeId[] Folders = node.Children.Where(child => child.Type == NodeId.NodeObjectType.Folder).ToArray();
                    //ページ取得
                    NodeId[] Pages = node.Children.Where(child => child.Type == NodeId.NodeObjectType.Page).ToArray();

                    //ページ返す
                    foreach (NodeId page in Pages)
                    {
                        yield return page;
                    }

                    //フォルダ返して，掘る
                    foreach (NodeId folder in Folders)
                    {
                        yield return folder;
                        nodes.Push(folder);
                    }
                }
            }
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      プロジェクト保存
        /// </summary>
        /// <param name="db">DB接続</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public virtual void Save(DBConnection db)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Start DB={0}", db.Path);
                      
            // Must run before every other insert: it stores the new row number in Id.Id, which all
            // following rows use as their NodeId, and it throws when no number comes back, so
            // nothing else is written.
            InsertProjectTreeDb(db);
            // Always inserts; unlike Update it does not check whether an attribute row for this id
            // already exists.
            InsertAttributeDB(db, Info);

            InsertStyleLineNumberDB(db);
            InsertSytleTypeDB(db);
            InsertStyleContactTableDB(db);
            // Creates CONF_StyleSymbol first if the table is missing, so this insert also works on
            // databases that predate that table.
            InsertStyleSymbolDB(db);

            // With indent 1, every other row with JogaiFlg 0 whose OrderNo is at least this node's
            // Order moves up by one. Example: Order 3 with other rows at 3, 4 and 5 gives 4, 5 and
            // 6 while this row keeps 3. The condition covers the whole table, not only rows with
            // the same parent.
            ReNumberOrder(db, 1);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("End");
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      プロジェクト読込
        /// </summary>
        /// <param name="db">DB接続</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public virtual void Load(DBConnection db)
        {
            // LoadVersion yields an empty string when there is no CONF_Version table, no row in
            // it, or a read error.
            String version = LoadVersion(db);
            switch (version)
            {
                // An empty code and this older code are logged as errors but are still loaded
                // through the same InternalLoad path as current codes.
                case "":
                case "2015060501":
                    //バージョンコードなし
                    EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("サポート対象外の過去のバージョンです。[{0}]", version);
                    InternalLoad(db, version);
                    break;
                //ここから最新バージョン
                case "2015061901":                
                case "2015071701":
                    InternalLoad(db, version);
                    break;
                // Any other code, including a null FormatVersion which matches no case label,
                // loads nothing and raises no exception, so the node keeps its previous field
                // values.
                default:
                    EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    break;
            }
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      プロジェクト読込
        /// </summary>
        /// <param name="db">DB接続</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected void InternalLoad(DBConnection db, string version)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Start DB={0}", db.Path);

            // Runs first; it and LoadProjectTreeDB throw InvalidOperationException when their rows
            // are missing, which stops the load before children, attributes and styles are read.
            LoadCommonDB(db);
            LoadProjectTreeDB(db);
            // Appends to Children without clearing it, so loading the same instance twice lists
            // each child twice.
            LoadChild(db);
            // Likewise appends to Info.InfoList, so the list grows by 50 entries on each load that
            // finds an attribute row.
            LoadAttributeDB(db, Info);

            LoadStyleLineNumberDB(db);
            LoadStyleType(db);
            LoadStyleContactTable(db);
            // May create CONF_StyleSymbol and fill it with default rows for all nodes before
            // reading this node's row.
            LoadStyleSymbol(db);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("End");
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      更新処理
        /// </summary>
        /// <param name="db">DB接続</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public virtual void Update(DBConnection db, bool bUpdateChildren)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Start DB={0}", db.Path);

            //表示用設定を更新
            UpdateCommonDB(db);
            // Rewrites name, order, parent and description of the existing row; if no row has this
            // NodeId the UPDATE changes nothing and no row is created.
            UpdateProjectTreeDB(db);
            // An existing attribute row is updated in place; otherwise one is inserted, so Update
            // also works for a node whose attribute row was never written.
            if (IsHitAttribute(db))
            {
                UpdateAttributeSettingDB(db, Info);
            }
            else
            {
                InsertAttributeDB(db, Info);
            }

            // The style rows are only updated; a node lacking one of these rows gets nothing
            // written for it, since an UPDATE that matches no row has no effect.
            UpdateStyleLineNumberDB(db);
            UpdateStyleTypeDB(db);
            UpdateStyleContactTableDB(db);
            UpdateStyleSymbolDB(db);            

            EVNETOApp.SystemManager.Instance.LOGGER.Info("End");
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      ノード名を更新する
        /// </summary>
        /// <param name="db">書き込み先ワークDB</param>
        /// <param name="newName">新しい名称</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public virtual void UpdateName(DBConnection db, string newName)
        {
            // Changes Id.Name through the Name property and then writes the whole tree row, so any
            // unsaved Order, parent or description change is stored as well.
            Name = newName;
            UpdateProjectTreeDB(db);
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      ノードを削除する
        /// </summary>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public abstract bool InternalDelete();

        /// ------------------------------------------------------------
        /// <summary>       
        ///      ノードをノードマネージャーから削ります。<br />
        ///      ただし、InternalDelete()が成功したあとのみ実行可能
        /// </summary>
        /// <returns>成否</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public abstract bool InternalRemove();

        /// ------------------------------------------------------------
        /// <summary>
        ///     指定ID以上の通し番号を降番する
        /// </summary>
        /// <param name="db">接続DB</param>
        /// <param name="indent">ずらす値</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        public void ReNumberOrder(DBConnection db, int indent)
        {
            // Shifts OrderNo by indent, which may be negative, for rows at or above Order, leaving
            // out this node and rows whose JogaiFlg is nonzero. Example: indent -1 and Order 2
            // turn other rows at 2, 3 and 4 into 1, 2 and 3. While Order is still -1 the condition
            // matches every other row with JogaiFlg 0.
            string sql = string.Format(@"UPDATE CONF_ProjectTree Set OrderNo = OrderNo + ({0}) WHERE OrderNo >= {1} AND NOT NodeId = {2} AND JogaiFlg = 0"
                                        , indent, Order, Id.Id);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///      プロジェクトツリーをDBに出力
        /// </summary>
        /// <param name="db">接続DB</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected virtual void InsertProjectTreeDb(DBConnection db)
        {
            // A node without a parent is stored with ParentNodeId -1.
            long parent = -1;
            if (Id.Parent != null)
            {
                parent = Id.Parent.Id;
            }
            // One batch inserts the row and then reads seq from SQLITE_SEQUENCE, where SQLite
            // keeps the last AUTOINCREMENT value per table, so the returned number is the id just
            // assigned. JogaiFlg is always written as 0.
            string sql = string.Format(@"INSERT INTO CONF_ProjectTree (NodeName, Kind, OrderNo, ParentNodeId, Description, JogaiFlg) "
                                        + @" VALUES ('{0}', {1}, {2}, {3}, '{4}', 0);"
                                        + "SELECT seq FROM SQLITE_SEQUENCE WHERE NAME = 'CONF_ProjectTree';"
                                        , StringUtils.EscapeSql(Name), (int)(Id.Type), Order, parent, StringUtils.EscapeSql(Description));
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            DataTable dt = db.Execute(sql);
            if (0 < dt.Rows.Count)
            {
                // Field<long> needs seq to come back as a 64-bit integer; the value then replaces
                // Id.Id in the NodeId object that other holders may share.
                long newID = dt.Rows[0].Field<long>(0);
                this.Id.Id = newID;
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("CONF_ProjectTreeテーブルのIDのオートナンバー取得失敗");
                // Throwing here ends Save before any attribute or style row is written.
                throw new Exception("CONF_ProjectTreeテーブル格納エラー（オートナンバー生成失敗）");
            }
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("End 作成ID={0}", Id.Id);
            return;
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///      属性定義をDBに出力
        /// </summary>
        /// <param name="db">接続DB</param>
        /// <param name="info">属性</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected void InsertAttributeDB(DBConnection db, EVNETO.Common.Attribute.AttributeInfo info)
        {
            // A count other than 50 is only logged; the loop below still writes exactly 50 values.
            if (info.InfoList.Count != 50)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("属性の数が不足");
            }
             
            string data = "";
            int count = info.InfoList.Count;
            // Builds 50 comma-separated quoted values; positions beyond the list or holding null
            // become ''. Example: InfoList "a", "b" gives 'a', 'b' followed by 48 ''. The comma
            // check works because each appended piece is never empty.
            for (int i = 0; i < 50; i++)
            {
                if (!string.IsNullOrEmpty(data))
                {
                    data += ",";
                }
                if (count > i && info.InfoList[i] != null)
                {
                    data += string.Format(" '{0}'", StringUtils.EscapeSql(info.InfoList[i]));
                }
                else
                {
                    data += " ''";
                }
            }
            // The column list from SQLCreater.InfoFields(50) has to name as many columns as the 50
            // values, or SQLite rejects the insert.
            string sql = string.Format("INSERT INTO CONF_Attribute (NodeId, InfoID, {0}) VALUES ({1}, {2}, {3});",
                SQLCreater.InfoFields(50), Id.Id, info.InfoID, data);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }
     
        /// <summary>
        /// Adds columns missing from older CONF_StyleSenban tables. Radian and TextHeight are added
        /// together when Radian is absent, so a table with Radian is taken to have TextHeight too;
        /// Format is checked on its own. The numeric columns default to 0 for rows that already
        /// exist.
        /// </summary>
        private void UpdateStyleLineNumberColumn(DBConnection db)
        {
            //ダウンロード時間緩和のため，正常利用で，プロジェクトフォーマットバージョンは増加しない
            if (!db.ExistTableColumn("CONF_StyleSenban", "Radian"))
            {
                string cmdRadian = string.Format(@"ALTER TABLE CONF_StyleSenban ADD Radian double NOT NULL DEFAULT 0;");
                string cmdTextHeight = string.Format(@"ALTER TABLE CONF_StyleSenban ADD TextHeight double NOT NULL DEFAULT 0;");
                db.Execute(cmdRadian);
                db.Execute(cmdTextHeight);
            }

            if (!db.ExistTableColumn("CONF_StyleSenban", "Format"))
            {
                string cmdZenkaku = string.Format(@"ALTER TABLE CONF_StyleSenban ADD COLUMN Format TEXT;");
                db.Execute(cmdZenkaku);
            }            
        }

        /// <summary>
        /// スタイル情報_採番をDBに挿入
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        protected void InsertStyleLineNumberDB(DBConnection db)
        {
            // Has to run first, because the INSERT below names Radian, TextHeight and Format.
            UpdateStyleLineNumberColumn(db);

            // Fourteen columns with fourteen values; text fields are escaped and quoted, numeric
            // fields go in as string.Format renders them.
            string sql = string.Format(
@"INSERT INTO CONF_StyleSenban (NodeId, Prefix, StartNumber, Suffix, Countup, Rotate, Positional, Deployment, AngleV, Offset, Digits, Radian, TextHeight, Format) VALUES ({0},"
+ @"    '{1}',    {2},  '{3}',         {4},  {5},     {6},    {7},        {8},     {9},    {10},   {11},   {12}, '{13}');"
                , Id.Id, StringUtils.EscapeSql(this.StyleLineNumber.Prefix), this.StyleLineNumber.StartNumber, StringUtils.EscapeSql(this.StyleLineNumber.Suffix), this.StyleLineNumber.Countup,
                this.StyleLineNumber.Rotate, this.StyleLineNumber.Position, this.StyleLineNumber.Deployment, this.StyleLineNumber.AngleV, this.StyleLineNumber.Offset, this.StyleLineNumber.Digits, this.StyleLineNumber.Radian, this.StyleLineNumber.TextHeight, StringUtils.EscapeSql(this.StyleLineNumber.Format));
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// <summary>
        /// スタイル情報_表示システムをDBに挿入
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        protected void InsertSytleTypeDB(DBConnection db)
        {
            // Inserts only the per-node columns; the project-wide CONF_Common keys of this style
            // are written by the UpdateStyleTypeDB call that follows.
            string sql = string.Format(
@"INSERT INTO CONF_StyleType (NodeId, NumberOrder, LocTE, LocTI, LocCE, LocCI, LocSpan) VALUES ({0},{1},'{2}','{3}','{4}','{5}',{6})",
                Id.Id, StyleType.NumberOrder, StringUtils.EscapeSql(StyleType.LocTE), StringUtils.EscapeSql(StyleType.LocTI), StringUtils.EscapeSql(StyleType.LocCE), StringUtils.EscapeSql(StyleType.LocCI), StyleType.LocSpan
                );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
            WorkDbTool.GetStyleType(db, Id.Id);
            // Rewrites the just-inserted row with the same values and also updates the thirteen
            // CONF_Common keys, which the INSERT above does not touch.
            UpdateStyleTypeDB(db);
        }

        /// <summary>
        /// スタイル情報_接続表をDBに挿入
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        protected void InsertStyleContactTableDB(DBConnection db)
        {
            // TemplatePath is always stored empty.
            string sql = string.Format(
@"INSERT INTO CONF_StyleContactTable (NodeId, TemplatePath, DefaultFile, SpaceX, SpaceY) VALUES ({0}, '', '{1}', {2}, {3})",
                Id.Id, StringUtils.EscapeSql(StyleContactTable.DefaultFile), StyleContactTable.SpaceX, StyleContactTable.SpaceY
                );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     スタイル情報_シンボルをDBに挿入
        /// </summary>
        /// <param name="db">DB</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected void InsertStyleSymbolDB(DBConnection db)
        {
            // CREATE TABLE IF NOT EXISTS has no effect when the table is there, so calling it on
            // each insert is allowed. Because NodeId is the primary key, a second row for the same
            // node is rejected.
            CreateSymbolTable(db);
            // Stored as 1 or 0 in the INTEGER column.
            long topped = StyleSymbol.Topped ? 1 : 0;
            string xref = StyleSymbol.XrefFormat;
            string sql = string.Format(
@"INSERT INTO CONF_StyleSymbol (NodeId, Topped, XrefFormat) VALUES ({0}, {1}, '{2}')",
                Id.Id, topped, StringUtils.EscapeSql(xref)
                );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     過去の全データ用スタイル情報_シンボルをDBに挿入
        /// </summary>
        /// <param name="db">DB</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected void InsertStyleSymbolDBAll(DBConnection db)
        {
            // Gives every node in CONF_ProjectTree, whatever its JogaiFlg, a default symbol row
            // with Topped 0 and empty XrefFormat in one multi-row INSERT. Errors, such as a row
            // that already exists, are logged and swallowed.
            try
            {
                //------------------------------------------
                //プロジェクトツリーから Nodeの値を取得し表示
                //------------------------------------------
                string sql = string.Format(
@"SELECT NodeId FROM CONF_ProjectTree;"
                    );
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                db.Execute(sql);
                DataTable dt = db.Execute(sql);
                // With no tree rows nothing is inserted, since an INSERT with an empty VALUES list
                // would not be valid SQL.
                if (dt.Rows.Count > 0)
                {
                    sql = string.Format(@"INSERT INTO CONF_StyleSymbol (NodeId, Topped, XrefFormat) VALUES");
                    IEnumerable<Int64> ids = dt.AsEnumerable().Select(r => r.Field<Int64>("NodeId"));
                    foreach (Int64 nodeid in ids)
                    {
                        // Example: ids 1, 2 and 5 give VALUES (1, 0, ''), (2, 0, ''), (5, 0, ''),
                        // and the trailing comma is removed below.
                        sql += string.Format(" ({0}, 0, ''),", nodeid);                        
                    }
                    sql = sql.TrimEnd(',');
                    db.Execute(sql);                   
                }                
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      DBから表示用設定情報 を取得する
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        private void LoadCommonDB(DBConnection db)
        {
            // Reads the first CONF_Common row with key 'Standard'; a missing row throws
            // InvalidOperationException, which stops InternalLoad.
            DataTable dt = null;
            string sql = "SELECT Value "
                       + "FROM CONF_Common "
                       + "WHERE Key='Standard';";
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            //グループ名を取得
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_Commonテーブルから値を取得開始");
            dt = db.Execute(sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_Commonテーブルから値を取得完了");
            if (dt.Rows.Count > 0)
            {
                // ToString turns a DBNull value into an empty string instead of failing.
                this.Standard = dt.Rows[0]["Value"].ToString();
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("End グループ={0}", this.Standard);
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("指定オブジェクトが無い、もしくは複数見つかりました。", dt.Rows.Count);
                throw new InvalidOperationException(string.Format("指定オブジェクトが無い、もしくは複数見つかりました。[{0}]個", dt.Rows.Count));
            }
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     DBからプロジェクトツリー情報を取得する
        /// </summary>
        /// <param name="db">検索対象DB</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        private void LoadProjectTreeDB(DBConnection db)
        {
            // Selects by both NodeId and Kind, so a row whose Kind differs from Id.Type counts as
            // missing.
            DataTable dt = null;
            string sql = string.Format(
    @"SELECT * FROM CONF_ProjectTree WHERE NodeId = {0} AND Kind = {1};"
                , Id.Id, (int)Id.Type);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            //名前を取得
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルから値を取得開始");
            dt = db.Execute(sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルから値を取得完了");
            // Exactly one row is required; zero or several raise InvalidOperationException.
            if (dt != null && dt.Rows.Count == 1)
            {
                DataRow r = dt.Rows[0];
                // Setting Name writes into Id.Name, so the loaded name replaces the one in the
                // shared NodeId.
                Name = r.Field<string>("NodeName");
                Order = r.Field<Int64>("OrderNo");
                Description = r.Field<string>("Description");
                JogaiFlg = r.Field<bool>("JogaiFlg");
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("End 名称={0} : 並び順={1} : 説明={2}", Name, Order, Description);
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("指定オブジェクトが無い、もしくは複数見つかりました。[{0}]個", dt.Rows.Count);
                throw new InvalidOperationException(string.Format("指定オブジェクトが無い、もしくは複数見つかりました。[{0}]個", dt.Rows.Count));
            }
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     DBから子を取得する
        /// </summary>
        /// <param name="db">DB接続</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        private void LoadChild(DBConnection db)
        {
            // Reads only direct children whose JogaiFlg is 0, ordered by OrderNo; OrderNo serves
            // only that ordering and is not stored on the child NodeId.
            string sql = string.Format(@"SELECT NodeId, Kind, NodeName, OrderNo FROM CONF_ProjectTree WHERE ParentNodeId = {0} AND JogaiFlg=0 ORDER BY OrderNo ASC;", Id.Id);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルからNodeId,Kind,NodeName OrderNoの値を取得開始");
            DataTable dt = db.Execute(sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_ProjectTreeテーブルからNodeId,Kind,NodeName OrderNoの値を取得完了");
            foreach (DataRow r in dt.Rows)
            {
                // Kind is cast straight to NodeObjectType, and Parent refers to this node's own
                // NodeId instance.
                Children.Add(new NodeId()
                {
                    Id = r.Field<Int64>("NodeId"),
                    Type = (NodeId.NodeObjectType)r.Field<Int64>("Kind"),
                    Parent = this.Id,
                    Name = r.Field<string>("NodeName")
                });
            }
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("End データ取得個数={0} : 合計={1}", dt.Rows.Count, Children.Count);
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      属性定義をDBから読み込む
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns>なし</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        private void LoadAttributeDB(DBConnection db, EVNETO.Common.Attribute.AttributeInfo info)
        {
            // Takes the first row for this node and appends its Info_1 to Info_50 values to
            // InfoList in column order; with no row, info is left as it was.
            String sql = String.Format(@"SELECT * FROM CONF_Attribute WHERE NodeId={0};", Id.Id);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_Attributeテーブルから値を取得開始");
            DataTable dt = db.Execute(sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_Attributeテーブルから値を取得完了");
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];

                //属性情報の取得
                for (int i = 0; i < 50; i++)
                {
                    string value = r.Field<string>(string.Format("Info_{0}", i + 1));
                    info.InfoList.Add(value);
                }

                //属性IDの取得
                long InfoID = r.Field<Int64>("InfoID");
                // A separate connection to the master database resolves InfoName and BaseID from
                // InfoID; the using block disposes it after the lookup.
                using (DBConnection connection = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("M_AttributeテーブルからInfoName, BaseIDの値を取得開始");
                    DataTable dt2 = connection.Execute("SELECT InfoName, BaseID FROM M_Attribute WHERE InfoID = " + InfoID.ToString());
                    EVNETOApp.SystemManager.Instance.LOGGER.Info("M_AttributeテーブルからInfoName, BaseIDの値を取得完了");
                    // When the master database has no entry for this InfoID, InfoName, BaseID and
                    // InfoID keep their previous values even though the 50 values were already
                    // appended.
                    if (dt2.Rows.Count > 0)
                    {
                        info.InfoName = dt2.Rows[0]["InfoName"].ToString();
                        // The direct cast needs BaseID to be a stored 64-bit integer; a null there
                        // throws InvalidCastException.
                        info.BaseID = (Int64)dt2.Rows[0]["BaseID"];
                        info.InfoID = InfoID;
                    }
                }
            }
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("End データ取得個数={0} : 合計={1}", dt.Rows.Count, info.InfoList.Count);
        }

        /// <summary>
        /// スタイル情報_採番をDBから読み込む
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private void LoadStyleLineNumberDB(DBConnection db)
        {
            // The object returned by WorkDbTool is passed to the StyleLineNumber constructor, and
            // the field is replaced by that new instance.
            StyleLineNumber = new StyleLineNumber(WorkDbTool.GetStyleLineNumber(db, Id.Id));
        }

        /// <summary>
        /// スタイル情報_表示システムをDBから読み込む
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private void LoadStyleType(DBConnection db)
        {
            StyleType = new StyleType(WorkDbTool.GetStyleType(db, Id.Id));
        }

        /// <summary>
        /// スタイル情報_接続表をDBから読み込む
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private void LoadStyleContactTable(DBConnection db)
        {
            // QueryStyleContactTable never returns null, so the field always holds an object after
            // loading.
            StyleContactTable = QueryStyleContactTable(db, Id.Id);
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     引数で指定した連絡表スタイル情報を返す
        /// </summary>
        /// <param name="db">DB接続</param>
        /// <param name="nodeId">所属ノードID</param>
        /// <returns>連絡表スタイル情報</returns>
        /// <history>
        ///     Created
        /// </history>
        /// <remarks>
        ///     内部処理メソッドなため，戻り値はnullを返さない
        /// </remarks>
        /// ------------------------------------------------------------
        static StyleContactTable QueryStyleContactTable(DBConnection db, long nodeId)
        {
            // These parameterless defaults are what the caller gets when no row exists or the
            // query fails.
            StyleContactTable Value = new StyleContactTable();
            try
            {
                string sql = string.Format(@"SELECT * FROM CONF_StyleContactTable WHERE NodeId={0};", nodeId);
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

                EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_StyleContactTableテーブルから値を取得開始");
                DataTable dt = db.Execute(sql);
                EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_StyleContactTableテーブルから値を取得完了");
                if (dt.Rows.Count > 0)
                {
                    var r = dt.Rows[0];
                    // A NULL DefaultFile becomes an empty string; SpaceX and SpaceY are read as
                    // double.
                    Value.DefaultFile = r.Field<string>("DefaultFile") ?? string.Empty;
                    Value.SpaceX = r.Field<double>("SpaceX");
                    Value.SpaceY = r.Field<double>("SpaceY");
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("End デフォルトファイル={0}:右方向スペース={1}:下方向スペース={2}", Value.DefaultFile, Value.SpaceX, Value.SpaceY);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the defaults built above are returned.
                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
            }

            return Value;
        }

        /// <summary>
        /// スタイル情報_シンボルをDBから読み込む
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private void LoadStyleSymbol(DBConnection db)
        {
            // A database without CONF_StyleSymbol gets the table and a default row for every tree
            // node before the read, so GetStyleSymbol finds a row for this node.
            if (!IsExsistSymbolTable(db))
            {
                CreateSymbolTable(db);
                InsertStyleSymbolDBAll(db);
            }
            StyleSymbol = new StyleSymbol (WorkDbTool.GetStyleSymbol(db, Id.Id));
        }


        /// ------------------------------------------------------------
        /// <summary>
        ///      表示用設定情報 Update
        /// </summary>
        /// <param name="db">DBコネクション</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected void UpdateCommonDB(DBConnection db)
        {
            // One project-wide setting; the statement has no NodeId condition and creates no row
            // when the key is missing.
            string sql = string.Format(@"UPDATE CONF_Common SET Value='{0}' WHERE Key='Standard'; ", StringUtils.EscapeSql(this.Standard));
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      プロジェクトツリー情報 Update
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected void UpdateProjectTreeDB(DBConnection db)
        {
            // A node without a parent is stored with ParentNodeId -1, matching
            // InsertProjectTreeDb; Kind and JogaiFlg are not part of this update.
            long parent = -1;
            if (Id.Parent != null)
            {
                parent = Id.Parent.Id;
            }
            string sql = string.Format(
@"UPDATE CONF_ProjectTree SET NodeName='{0}', OrderNo={1}, ParentNodeId={2}, Description='{3}' WHERE NodeId={4} "
                , StringUtils.EscapeSql(Name), Order, parent, StringUtils.EscapeSql(Description), Id.Id
                );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      属性定義Update
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        private void UpdateAttributeSettingDB(DBConnection db, EVNETO.Common.Attribute.AttributeInfo info)
        {
            // Starting the SET list with InfoID keeps it from ever being empty. Only entries that
            // exist and are not null are set, and other columns keep their stored values. Example:
            // InfoID 7 with InfoList "a", null, "c" gives SET InfoID=7, Info_1='a', Info_3='c'.
            string sql = "InfoID=" + Info.InfoID;
            int count = info.InfoList.Count;
            for (int i = 0; i < 50; i++)
            {
                if (count > i && info.InfoList[i] != null)
                {
                    sql += ",";
                    sql += string.Format(" Info_{0}='{1}'", i + 1, StringUtils.EscapeSql(info.InfoList[i]));
                }
            }
            sql = string.Format("UPDATE CONF_Attribute SET {0} WHERE NodeID = {1};", sql, Id.Id);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// <summary>
        /// スタイル情報_採番Update
        /// </summary>
        /// <param name="db"></param>
        private void UpdateStyleLineNumberDB(DBConnection db)
        {
            // Adds any missing columns first, because the UPDATE below assigns Radian, TextHeight
            // and Format.
            UpdateStyleLineNumberColumn(db);

            string sql = string.Format(
                @"UPDATE CONF_StyleSenban SET Prefix='{0}', StartNumber='{1}', Suffix='{2}', Countup={3}, Rotate={4}, Positional={5}, Deployment={6},AngleV={7}, Offset={8}, Digits={9}, Radian = {10},  TextHeight = {11}, Format = '{12}'" 
                + "WHERE NodeId={13}"
                , StringUtils.EscapeSql(this.StyleLineNumber.Prefix), this.StyleLineNumber.StartNumber, StringUtils.EscapeSql(this.StyleLineNumber.Suffix), this.StyleLineNumber.Countup
                , this.StyleLineNumber.Rotate, this.StyleLineNumber.Position, this.StyleLineNumber.Deployment, this.StyleLineNumber.AngleV, this.StyleLineNumber.Offset, this.StyleLineNumber.Digits, this.StyleLineNumber.Radian, this.StyleLineNumber.TextHeight, StringUtils.EscapeSql(this.StyleLineNumber.Format) 
                , Id.Id);
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            db.Execute(sql);
        }

        /// <summary>
        /// スタイル情報_表示システムUpdate
        /// </summary>
        /// <param name="db"></param>
        private void UpdateStyleTypeDB(DBConnection db)
        {
            // The first statement writes this node's CONF_StyleType row; the second batch writes
            // thirteen CONF_Common keys, which carry no NodeId and so are shared by every node of
            // the database.
            string sql = string.Format(
@"UPDATE CONF_StyleType SET NumberOrder={1},LocTE='{2}',LocTI='{3}',LocCE='{4}',LocCI='{5}',LocSpan={6} WHERE NodeID={0};",
Id.Id, StyleType.NumberOrder, StringUtils.EscapeSql(StyleType.LocTE), StringUtils.EscapeSql(StyleType.LocTI), StringUtils.EscapeSql(StyleType.LocCE), StringUtils.EscapeSql(StyleType.LocCI), StyleType.LocSpan
                );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            db.Execute(sql);
            // Values other than the two cable strings go in unquoted as string.Format renders
            // them; the cable strings are escaped and quoted and IgnoreCableTerminal is stored as
            // 1 or 0. A key missing from CONF_Common is not created by these UPDATEs.
            string sql2 =
                string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.ZuwakuGrid, "ZuwakuGrid")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.XrefStyle, "XrefStyle")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.WireCross, "WireCross")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.WireTMark, "WireTMark")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.OverlapString, "OverlapString")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.ConnectPointShape, "ConnectPointShape")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.ConnectPointSize, "ConnectPointSize")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.JumpSymbolRadius, "JumpSymbolRadius")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.ContactTablePageType, "ContactTablePageType")
                + string.Format(@"UPDATE CONF_Common SET Value='{0}' WHERE Key='{1}'; ", StringUtils.EscapeSql(StyleType.CableExternal), "CableTerminalExternal")
                + string.Format(@"UPDATE CONF_Common SET Value='{0}' WHERE Key='{1}'; ", StringUtils.EscapeSql(StyleType.CableInternal), "CableTerminalInternal")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.TwistSymbolWidth, "TwistSymbolWidth")
                + string.Format(@"UPDATE CONF_Common SET Value={0} WHERE Key='{1}'; ", StyleType.IgnoreCableTerminal ? 1 : 0, "IgnoreCableTerminal")
                ;
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql2);
            db.Execute(sql2);
        }

        /// <summary>
        /// スタイル情報_接続表Update
        /// </summary>
        /// <param name="db"></param>
        private void UpdateStyleContactTableDB(DBConnection db)
        {
            // Also resets TemplatePath to empty, matching what the insert stores.
            string sql = string.Format(
@"UPDATE CONF_StyleContactTable SET TemplatePath='', DefaultFile='{1}', SpaceX={2}, SpaceY={3} WHERE NodeId={0};",
Id.Id, StringUtils.EscapeSql(StyleContactTable.DefaultFile), StyleContactTable.SpaceX, StyleContactTable.SpaceY
                );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            db.Execute(sql);
        }

        /// <summary>
        /// スタイル情報_シンボルUpdate
        /// </summary>
        /// <param name="db"></param>
        private void UpdateStyleSymbolDB(DBConnection db)
        {
            // Topped is stored as 1 or 0, as in InsertStyleSymbolDB.
            long topped = StyleSymbol.Topped ? 1 : 0;
            string xref = StyleSymbol.XrefFormat;
            string sql = string.Format(
                @"UPDATE CONF_StyleSymbol SET Topped={1},XrefFormat='{2}' WHERE NodeId={0};",
                Id.Id, topped, StringUtils.EscapeSql(xref) );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_StyleSymbolテーブルの更新開始");
            db.Execute(sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_StyleSymbolテーブルの更新完了");        
        }

        /// ------------------------------------------------------------
        /// <summary>       
        ///      DBのCONF_Attributeに値があるかチェック
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns>存在か</returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        private bool IsHitAttribute(DBConnection db)
        {
            // Any row for this NodeId counts as a hit; the Info_1 value itself is not inspected.
            DataTable dt = null;
            string sql = string.Format(
                                @"SELECT Info_1 FROM CONF_Attribute WHERE NodeId={0} ",
                                this.Id.Id );
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);

            dt = db.Execute(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("End true");
                return true;
            }
            EVNETOApp.SystemManager.Instance.LOGGER.Info("End false");
            return false;
        }

        /// <summary>
        /// バージョン管理テーブルの存在確認
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        protected bool IsExsistVersionTable(DBConnection db)
        {
            // Counts matching entries in sqlite_master; the unboxing cast to long needs the scalar
            // to be a boxed 64-bit integer.
            string sql = @"select count(*) from sqlite_master where type='table' and name='CONF_Version';";
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_Versionテーブルから値を取得開始");
            
            long ExCountValue = (long)db.ExecuteScaler(sql);            
            
            EVNETOApp.SystemManager.Instance.LOGGER.Info("CONF_Versionテーブルから値を取得完了");
            if (ExCountValue <= 0) return false;
            return true;
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     シンボルテーブルの存在確認
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        protected bool IsExsistSymbolTable(DBConnection db)
        {
            // Same count check as IsExsistVersionTable; LoadStyleSymbol uses it to decide whether
            // to create and backfill the table.
            string sql = "SELECT COUNT(*) FROM sqlite_master WHERE TYPE='table' AND name='CONF_StyleSymbol';";
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
            long ExCountValue = (long)db.ExecuteScaler(sql);
            if (ExCountValue <= 0) return false;
            return true;
        }

        /// ------------------------------------------------------------
        /// <summary>
        ///     シンボルスタイルテーブル作成
        /// </summary>
        /// <param name="db">対象とするDB</param>
        /// <returns></returns>
        /// <history>
        ///     Created
        /// </history>
        /// ------------------------------------------------------------
        static void CreateSymbolTable(DBConnection db)
        {
            // Errors are logged and not rethrown, so a failed create shows up only when the next
            // insert or read on the table fails.
            try
            {
                //テーブルがなければ作る                
                string sql = @"CREATE TABLE IF NOT EXISTS CONF_StyleSymbol ( NodeId INTEGER NOT NULL, Topped INTEGER NOT NULL, XrefFormat TEXT, PRIMARY KEY (NodeId))";
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                db.Execute(sql);
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("シンボルスタイル作成エラー", ex);
            }
        }

        /// <summary>
        /// バージョン情報を取得する。
        /// 取得出来なかった場合は空文字を返す。
        /// </summary>
        private string LoadVersion(DBConnection db)
        {
            // Stays empty when the table is missing, has no rows, or any exception occurs, and
            // Load then takes its older-version branch.
            String Value = "";
            try
            {
                if (IsExsistVersionTable(db) == true)
                {
                    string sql = "SELECT FormatVersion FROM CONF_Version";
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                    DataTable dt = db.Execute(sql);
                    // With several rows only the first one is used.
                    if (dt.Rows.Count >= 1)
                    {
                        // A NULL FormatVersion yields null, which Load's switch sends to its
                        // default branch.
                        Value = dt.Rows[0].Field<string>("FormatVersion");
                    }
                }
                else
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.Debug("バージョンテーブル無し。");
                }
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
            }
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("ワークDBバージョン[{0}]", Value);
            return Value;
        }
    }
}
