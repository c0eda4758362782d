/*
 * Builds and maintains the tree views in a dockable palette set that list each project's pages,
 * locations, cabinets and symbols, and carries out the actions the user starts from those trees. A
 * single lazily created instance works through static palette-set, tree-control and error-box
 * references that ShowWindow fills in and Close clears; several refresh methods return early while
 * those references are null. Tree building opens each project database, reads page and page-symbol
 * rows, makes folder nodes, then hangs symbol nodes under them, tagging each one with a
 * SymbolNodeInfo so the menu and double-click handlers can find its page and drawing handle.
 * Cabinet and board actions lock the active drawing or load it from disk, run cabinet commands,
 * and queue tree rebuilds for idle time. Database-change hooks collect per-project diffs, offer a
 * report update and fill the error box on idle, while report rows written per page are used at
 * application quit to prune report-set records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IE = Itjp.Ijcad.EditorInput;
using EVNETO.Cabinet;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.PinList;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Reactor;
using EVNETO.Report;
using EVNETO.Report.Editor;
using EVNETO.Report.Formatter;
using System.IO;
using EVNETO.ProjectObject;
using System.Drawing;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using PaletteSet = Itjp.Ijcad.Windows.PaletteSet;
using PaletteSetStyles = Itjp.Ijcad.Windows.PaletteSetStyles;

namespace EVNETO.DBManager
{
    /// <summary>
    /// UserCtrlDBManager(TreeView)の成形を担当する
    /// </summary>
    internal class DBTreeManager : IDisposable
    {
        /// <summary>
        ///     パレットセットに設定するGUID
        /// </summary>
        private const string PaletteSetGuid = "5E906561-0CFF-4317-8AA7-43D2849C4EE2";

        /// <summary>
        ///     制御を行うパレット名
        /// </summary>
        private const string DBManagerPaletteName = "DBマネージャ";

        /// <summary>
        ///     エラーボックスのパレット名
        /// </summary>
        private const string ErrBoxPaletteName = "エラーボックス";

        /// <summary>
        /// アプリケーションのプロジェクト管理クラス
        /// </summary>
        private ProjectTreeManager ProjectTreeManager { get => SystemManager.Instance.ProjectTreeManager; }

        /// <summary>
        ///     DBマネージャのパレットセット
        /// </summary>
        private static PaletteSet _paletteSet = null;

        /// <summary>
        ///     DBマネージャのUserControl
        /// </summary>
        private static UserCtrlDBManager _control = null;

        /// <summary>
        ///     エラーボックスのUserControl
        /// </summary>
        private static UserCtrlErrorBox _errBox = null;

        /// <summary>
        ///     DBtreeのインスタンス
        /// </summary>
        private static DBTreeManager _instance = null;

        /// <summary>
        ///     DBtreeのインスタンスを取得する
        /// </summary>
        public static DBTreeManager Instance
        {
            get
            {
                // Created on first access and reused after that. Because the palette and controls
                // live in static fields, every caller works with the same window.
                if (_instance == null)
                {
                    _instance = new DBTreeManager();
                }

                return _instance;
            }
        }

        /// <summary>
        ///     機器リンクのない回路ノードのフォアカラー
        /// </summary>
        private static readonly Color SymbolNodeForeColorWithoutDevice = Color.Black;

        /// <summary>
        ///     機器リンクのある回路ノードのフォアカラー
        /// </summary>
        private static readonly Color SymbolNodeForeColorWithDevice = Color.Blue;

        /// <summary>
        ///     回路図に配置されていない機器ノードのフォアカラー
        /// </summary>
        private static readonly Color SymbolNodeForeColorOnlyDevice = Color.Blue;

        /// <summary>
        ///     グループノードのフォアカラー
        /// </summary>
        private static readonly Color GroupNodeForeColor = SystemColors.GrayText;

        /// <summary>
        ///     DBTreeView パレットを閉じたとき、外側からDBtreeのインスタンスを解除する
        ///     このクラスのインスタンス呼び出しを禁止する
        /// </summary>
        private DBTreeManager()
        {
        }

        /// <summary>
        ///     コンストラクタで確保したリソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Delegates to Close, so disposing hides and tears down the window but leaves
            // _instance set. A later ShowWindow call on the same object rebuilds the palette set
            // and both controls.
            Close();
        }

        /// <summary>
        ///     リソースを解放し非表示にする
        /// </summary>
        public void Close()
        {
            // The palette set is hidden before it is disposed, and each reference is reset to
            // null. This lets ShowWindow detect the missing palette set and rebuild it, and lets
            // the error-box and refresh methods act as no-ops in the meantime.
            if (_paletteSet != null)
            {
                _paletteSet.Visible = false;
                _paletteSet.Dispose();
                _paletteSet = null;
            }

            if (_control != null)
            {
                _control.Dispose();
                _control = null;
            }

            if (_errBox != null)
            {
                _errBox.Dispose();
                _errBox = null;
            }
        }

        /// <summary>
        ///     コントロールが表示されるドッキングウィンドウを表示する
        /// </summary>
        public void ShowWindow()
        {
            // The palette set is built only once per Show/Close cycle, with the fixed GUID and
            // name constants, close/auto-hide buttons and a minimum size of 250 by 250.
            if (_paletteSet == null)
            {
                Guid paletteGuid = new Guid(PaletteSetGuid);
                _paletteSet = new PaletteSet(DBManagerPaletteName, paletteGuid);
                _paletteSet.Style = PaletteSetStyles.ShowPropertiesMenu
                                    | PaletteSetStyles.ShowCloseButton
                                    | PaletteSetStyles.ShowAutoHideButton
                                    | PaletteSetStyles.Snappable;
                _paletteSet.MinimumSize = new System.Drawing.Size(250, 250);
            }

            // The error box is added only in the PRO edition. In other editions _errBox stays
            // null and the error-box methods do nothing.
            if (_paletteSet.Count == 0)
            {
                // 二重追加を防ぐため、パレットセットが1件もない場合のみ追加する

                // DBマネージャを生成
                _control = new UserCtrlDBManager(this);
                // The tree control receives this manager, so its menus and events can call back
                // into the action methods below. The error box, when created, is added after it.
                _paletteSet.Add(DBManagerPaletteName, _control);

                if (AppConstants.AppEdition == AppConstants.eEdition.PRO)
                {
                    // エラーボックスを生成
                    _errBox = new UserCtrlErrorBox();
                    _paletteSet.Add(ErrBoxPaletteName, _errBox);
                }
            }

            // Visibility is set on every call, including when the palettes already existed and
            // were only hidden.
            _paletteSet.Visible = true;
        }

        /// <summary>
        /// 名前を指定してパレットセットの特定のパレットにフォーカスをあてる
        /// </summary>
        /// <param name="name"></param>
        private void ActivatePalette(string name)
        {
            // Does nothing before ShowWindow has run or after Close.
            if (_paletteSet == null)
            {
                return;
            }

            // The first palette whose name equals the argument is activated. If none matches,
            // nothing changes; for example, the error-box name finds nothing when no error box was
            // added.
            for (int i = 0; i < _paletteSet.Count; i++)
            {
                if (_paletteSet[i].Name == name)
                {
                    _paletteSet.Activate(i);
                    break;
                }
            }
        }

        /// <summary>
        /// DBマネラージャのパレットにフォーカスをあてる
        /// </summary>
        public void ActivateDBManager()
        {
            ActivatePalette(DBManagerPaletteName);
        }

        /// <summary>
        /// エラーボックスのパレットにフォーカスをあてる
        /// </summary>
        public void ActivateErrorBox()
        {
            ActivatePalette(ErrBoxPaletteName);
        }

        /// <summary>
        /// エラーボックスにアイテムを追加する
        /// </summary>
        /// <param name="projDBPath">projectDB名</param>
        /// <param name="projDiff">projectDB差分情報</param>
        /// <param name="show">表示可否</param>
        public void AddItemToErrorBox(string projDBPath, IEnumerable<ChangedSymbol> projDiff, bool show)
        {
            // When the caller asks to show, the window is opened if the error box is missing or
            // the palette set is hidden, and then the error-box tab is brought to the front. The
            // || short-circuits, so the palette set is not read when _errBox is null.
            if (show)
            {
                if (_errBox == null || !_paletteSet.Visible)
                {
                    ShowWindow();
                }

                ActivateErrorBox();
            }

            // Outside PRO the box is never created, so items are dropped even when show is true.
            if (_errBox == null)
            {
                return;
            }

            _errBox.AddItem(projDBPath, projDiff);
        }

        /// <summary>
        /// エラーボックスのクリア
        /// </summary>
        /// <param name="dbPath"></param>
        public void ClearErrorBox(string dbPath)
        {
            // Only the entries for the given database path are cleared. With no error box, nothing
            // happens.
            if (_errBox != null)
            {
                _errBox.Clear(dbPath);
            }
        }

        /// <summary>
        /// Returns one root node per project known to the project manager. Each pair's key becomes
        /// the node text and its value is the database path that is opened. Each connection is
        /// disposed as soon as that project's subtree has been built, so no connection outlives the
        /// call.
        /// </summary>
        internal IEnumerable<TreeNode> CreateProjectTreeNodes(
            UserCtrlDBManager.GroupingType parentType,
            UserCtrlDBManager.DisplaySymbolType symbolType)
        {
            var nodes = new List<TreeNode>();
            foreach (var p in ProjectTreeManager.GetProjectNameList())
            {
                using (var conn = new DBConnection(p.Value, true))
                {
                    var node = CreateProject(p.Key, conn, parentType, symbolType);
                    if (node != null)
                        nodes.Add(node);
                }
            }
            return nodes;
        }

        private TreeNode CreateProject(
            string projectName,
            DBConnection conn,
            UserCtrlDBManager.GroupingType parentType,
            UserCtrlDBManager.DisplaySymbolType symbolType)
        {
            // The root node's Tag holds the database path as a plain string, not a SymbolNodeInfo.
            // GetProjectNodeByDBPath matches on this string, and handlers that cast Tag to
            // SymbolNodeInfo get null for project roots.
            var projNode = new TreeNode(projectName);
            projNode.Tag = conn.Path;
            CreateProject(projNode, conn, parentType, symbolType);
            return projNode;
        }

        /// <summary>
        /// Selects the rows of the project tree table that match the Kind and JogaiFlg filters,
        /// ordered by OrderNo. CreateProject reads NodeId, NodeName and OrderNo from it, and
        /// UpdatePageOrder reads NodeName in this order.
        /// </summary>
        public static readonly string QueryPage = $"SELECT {
            ProjectDBDef.CONF_ProjectTree.NodeId}, {
            ProjectDBDef.CONF_ProjectTree.NodeName}, {
            ProjectDBDef.CONF_ProjectTree.OrderNo} " +
            $"FROM {ProjectDBDef.TableNames.CONF_ProjectTree} " +
            $"WHERE {ProjectDBDef.CONF_ProjectTree.Kind} = 2 AND " +
            $"{ProjectDBDef.CONF_ProjectTree.JogaiFlg} = 0 " +
            $"ORDER BY {ProjectDBDef.CONF_ProjectTree.OrderNo}";

        /// <summary>
        /// Reads every page-symbol row of the project without filtering. Grouping by page or
        /// location and filtering by symbol kind happen in memory afterwards.
        /// </summary>
        private static readonly string QueryPageSymbol = $"SELECT * FROM {ProjectDBDef.TableNames.DWG_PageSymbol}";

        /// <summary>
        /// 帳票レコードを取得するクエリ
        /// </summary>
        public static readonly string QueryReport =
            $"Select * From {ProjectDBDef.TableNames.DWG_Report}";

        /// <summary>
        /// Fills an existing project node for one grouping/display combination. Cabinet grouping is
        /// handled entirely by CreateCabinetTree. Otherwise, folder nodes for pages or locations
        /// are created and coloured first, and then one symbol builder attaches symbol nodes under
        /// the folders it finds by grouping key.
        /// </summary>
        private void CreateProject(
            TreeNode projNode,
            DBConnection conn,
            UserCtrlDBManager.GroupingType parentType,
            UserCtrlDBManager.DisplaySymbolType symbolType)
        {
            if (parentType == UserCtrlDBManager.GroupingType.Cabinet)
            {
                CreateCabinetTree(projNode, conn);
                return;
            }

            // pageRecords below is a deferred query over this table, so it is re-sorted and
            // re-projected each time it is enumerated, including once per page inside getPageName.
            var tableData = conn.Execute(QueryPage);

            // ページ情報を取得
            var pageRecords = tableData.AsEnumerable()
                .OrderBy(r => r["OrderNo"])
                .Select(r => new { NodeId = Convert.ToInt32(r["NodeId"]), Name = r["NodeName"].ToString() });

            // テーブルデータを取得する
            var addressTableData = new AddressAreaTableData(conn);
            // All symbol rows are materialized once into a list. The circuit, device and
            // terminal-block builders each filter this same list.
            var records = conn.Execute(QueryPageSymbol).AsEnumerable()
                .Select(r => new PageSymbolRecord(r, true))
                .ToList();

            // グループ化した要素（グループ＝回路、機器、端子が1つのシンボルでも1つのグループ）
            IEnumerable<IGrouping<string, PageSymbolRecord>> grouped = null;

            // Maps each page id to its folder node so the node can be renamed after the symbols
            // have been attached.
            var pageNodesDict = new Dictionary<long, TreeNode>();
            string projPath = conn.Path;

            if (parentType == UserCtrlDBManager.GroupingType.Page)
            {
                foreach (var page in pageRecords)
                {
                    // Page nodes are first named with their numeric id so that FindNodeByPath can
                    // match the grouping key PageNodeId.ToString(). For example, page 12 gets the
                    // text "12", symbols grouped under key "12" land there, and the node is
                    // renamed to the page name at the end.
                    var pageNode = new TreeNode(page.NodeId.ToString());
                    pageNodesDict[page.NodeId] = pageNode;
                    projNode.Nodes.Add(pageNode);
                    pageNode.ContextMenuStrip = _control.ContextMenuPageAndLocation;
                    // The project root gets the same menu as the pages. It is set inside the loop,
                    // so it is only assigned when at least one page row exists.
                    projNode.ContextMenuStrip = _control.ContextMenuPageAndLocation;
                }

                // Groups are keyed by page id as text, which matches the temporary page-node texts
                // set above.
                grouped = records.GroupBy(x => x.PageNodeId.ToString());
            }
            else if (parentType == UserCtrlDBManager.GroupingType.Location)
            {
                // The location folders are the union of symbol locations, cabinet locations and
                // inner-board locations. Nulls are removed before the inner-board locations are
                // appended.
                var locations = records.Select(x => x.LocationNo).ToList();
                var cabiMgr = CabinetManager.GetManager(conn.Path, true);
                locations.AddRange(cabiMgr.CabinetShapes.Select(x => x.Location));
                locations.RemoveAll(l => l == null);

                foreach (var cabis in cabiMgr.CabinetShapes)
                {
                    foreach (var innerBoard in cabis)
                    {
                        locations.Add(innerBoard.Location);
                    }
                }

                // Duplicate locations collapse to one folder, and they are sorted by string order.
                // Each one is passed to CreateNodeByPath with "_" as the separator argument, so
                // the folder shape comes from that helper splitting the location text.
                var locFolders = locations.Distinct().OrderBy(l => l);
                foreach (var locNo in locFolders)
                {
                    ControlUtility.CreateNodeByPath(projNode, locNo, "_");
                    projNode.ContextMenuStrip = _control.ContextMenuPageAndLocation;
                }

                // Location groups are sorted by key. The key is LocationNo, which the builders
                // look up against the folder paths created above with the same "_" separator.
                grouped = from x in records group x by x.LocationNo into g orderby g.Key select g;
            }

            // Colouring runs before the symbol builders add anything, so only the project node and
            // the page/location folders turn grey. Symbol nodes keep the colours the builders give
            // them.
            projNode.ForeColor = GroupNodeForeColor;
            var childNodes = projNode.Nodes.GetAllNodes();
            foreach (var x in childNodes)
            {
                x.ForeColor = GroupNodeForeColor;
            }

            // Exactly one builder runs for the chosen display type. Each one skips groups whose
            // key has no matching folder node.
            switch(symbolType)
            {
                case UserCtrlDBManager.DisplaySymbolType.Circuit:
                    CreateGroupedCircuitNodes(projNode, grouped, projPath, addressTableData);
                    break;
                case UserCtrlDBManager.DisplaySymbolType.Device:
                    CreateGroupedDeviceNodes(projNode, grouped, projPath);
                    break;
                case UserCtrlDBManager.DisplaySymbolType.TerminalBlock:
                    CreateGroupedTBNodes(projNode, grouped, projPath, addressTableData);
                    break;
            }

            if (parentType == UserCtrlDBManager.GroupingType.Page)
            {
                // Looks up the page name for a page id in the deferred page query. It returns null
                // when no page row has that id.
                Func<long, string> getPageName =
                    nodeId =>
                    {
                        var page = pageRecords.FirstOrDefault(r => r.NodeId == nodeId);
                        if (page != null)
                            return page.Name;
                        return null;
                    };

                foreach (var x in pageNodesDict)
                {
                    // Renaming happens only after all symbols are attached, because the builders
                    // locate page folders by their numeric text.
                    x.Value.Text = getPageName(x.Key);
                }
            }
        }

        /// <summary>
        /// 制御盤単位のツリー作成
        /// </summary>
        private void CreateCabinetTree(TreeNode projNode, DBConnection conn)
        {
            // Layout: project → cabinet → face → board → symbols. For dummy cabinets it is project
            // → board → symbols instead. Only nodes that get a SymbolNodeInfo can be acted on by
            // the menu handlers.
            var cabiMgr = CabinetManager.GetManager(conn.Path, true);
            projNode.ContextMenuStrip = _control.ContextMenuCabinetProject;
            projNode.ForeColor = GroupNodeForeColor;

            // Fills one board node with its circuit symbols and its devices, colouring each node
            // by whether it has a device link.
            Action<InnerBoard, TreeNode> createInnerBoardTree = (ib, ibTreeNode) =>
            {
                var symbols = cabiMgr.GetSymbolRecordsFromInnerBoard(ib);
                var primarys = symbols.Where(x => x.SymbolGroupType == SymbolGroupType.Primary);
                // Devices are limited to the board's own page; primary circuit symbols are not.
                var devices = symbols.Where(x => x.SymbolGroupType == SymbolGroupType.Device && x.PageNodeId == ib.PageNodeId);

                // Each primary is paired with the first device for which IsPairSymbol holds, or
                // with null. ToDictionary throws if the same primary object appears twice in the
                // symbol list.
                var pair = primarys.ToDictionary(c => c, c => devices.FirstOrDefault(d => CabinetManager.IsPairSymbol(c, d)));

                // 回路図シンボル情報がある回路系
                var activePrimarys = pair.Keys;
                foreach (var primary in primarys)
                {
                    var symbolNode = new TreeNode(primary.Tag + ":" + primary.CatalogNo);
                    ibTreeNode.Nodes.Add(symbolNode);

                    // With no paired device, the node is black, gets a menu only in the PRO
                    // edition, and its info points at the circuit symbol. With a paired device,
                    // the node is blue, gets the device menu, and its info points at the device's
                    // page and handle, so board actions operate on the device.
                    var devicePrimary = pair[primary];

                    if (devicePrimary == null)
                    {
                        symbolNode.ForeColor = SymbolNodeForeColorWithoutDevice;
                        if (AppConstants.AppEdition == AppConstants.eEdition.PRO)
                        {
                            // EVNETO+の場合のみ回路のインスペクタ以外の機能を有効とする
                            symbolNode.ContextMenuStrip = _control.ContextMenuBoardCircuit;
                        }

                        // 外郭情報設定
                        SymbolNodeInfo.AddSymbolInfo(symbolNode, cabiMgr.DBPath, primary.PageNodeId, primary.Handle);
                    }
                    else
                    {
                        // 機器リンクがある回路は機器ブロック指定等の機能を有効とする
                        symbolNode.ForeColor = SymbolNodeForeColorWithDevice;
                        symbolNode.ContextMenuStrip = _control.ContextMenuBoardDevice;
                        // The node text still shows the primary's Tag and CatalogNo, even though
                        // the attached handle is the device's.
                        SymbolNodeInfo.AddSymbolInfo(symbolNode, cabiMgr.DBPath, devicePrimary.PageNodeId, devicePrimary.Handle);
                    }
                }

                // 単独の機器リスト
                foreach (var unexist in devices)
                {
                    // activePrimarysに単独の機器を含むか？
                    if (!activePrimarys.Any(p => CabinetManager.IsPairSymbol(p, unexist)))
                    {
                        // 外部に機器のリストにあるが回路図上に配置されていない回路とする
                        var symbolNode = new TreeNode(unexist.Tag + ":" + unexist.CatalogNo);
                        // This node is for a device that no primary pairs with (activePrimarys
                        // holds every primary). It is listed in blue with the device menu, and its
                        // info points at the device itself.
                        symbolNode.ForeColor = SymbolNodeForeColorOnlyDevice;
                        ibTreeNode.Nodes.Add(symbolNode);

                        // 外郭情報設定
                        SymbolNodeInfo.AddSymbolInfo(symbolNode, cabiMgr.DBPath, unexist.PageNodeId, unexist.Handle);
                        symbolNode.ContextMenuStrip = _control.ContextMenuBoardDevice;
                    }
                }
            };

            // Null cabinet entries are skipped.
            foreach (var cabi in cabiMgr.CabinetShapes)
            {
                if (cabi == null)
                {
                    continue;
                }

                // A dummy cabinet contributes no node of its own. Its boards become direct
                // children of the project in their stored order, each with the board menu and its
                // own info.
                if (cabi.IsDummy)
                {
                    // キャビネットを無視して盤リストをPJ直属子階層にする
                    foreach (var b in cabi)
                    {
                        var brdNode = new TreeNode(b.Name);
                        SymbolNodeInfo.AddSymbolInfo(brdNode, cabiMgr.DBPath, b.EVNETOId.PageNodeId, b.EVNETOId.Handle);
                        brdNode.ContextMenuStrip = _control.ContextMenuBoard;
                        projNode.Nodes.Add(brdNode);

                        createInnerBoardTree(b, brdNode);
                    }
                }
                else
                {
                    // A real cabinet node carries the cabinet's own page id and handle. Cabinet
                    // actions match this handle against CabinetShapes.
                    var cabiNode = new TreeNode(cabi.Name);
                    SymbolNodeInfo.AddSymbolInfo(cabiNode, cabiMgr.DBPath, cabi.EVNETOId.PageNodeId, cabi.EVNETOId.Handle);

                    // キャビネットの部品図面右クリックメニューを追加
                    cabiNode.ContextMenuStrip = _control.ContextMenuCabinet;

                    // キャビ・面・盤の３階層構造
                    foreach (var faceItem in CabinetShape.FaceStringDict)
                    {
                        // One face node is made for each entry of FaceStringDict, in that
                        // dictionary's order. The boards on that face are sorted by name.
                        var faceNode = new TreeNode(faceItem.Value);

                        foreach (var innerBoard in cabi.Where(x => x.Face == faceItem.Key).OrderBy(b => b.Name))
                        {
                            var ibTreeNode = new TreeNode(innerBoard.Name);
                            faceNode.Nodes.Add(ibTreeNode);
                            // Board contents are built before the board's own SymbolNodeInfo is
                            // attached. The order does not matter here, because
                            // createInnerBoardTree does not read the board node's Tag.
                            createInnerBoardTree(innerBoard, ibTreeNode);

                            // キャビネットの部品図面右クリックメニューを追加
                            ibTreeNode.ContextMenuStrip = _control.ContextMenuBoard;


                            // 外郭情報設定
                            SymbolNodeInfo.AddSymbolInfo(ibTreeNode, cabiMgr.DBPath, innerBoard.EVNETOId.PageNodeId, innerBoard.EVNETOId.Handle);
                        }

                        // Faces without any board are dropped, so a cabinet with no boards still
                        // appears, but with no children.
                        if (faceNode.Nodes.Count > 0)
                        {
                            faceNode.ForeColor = GroupNodeForeColor;
                            cabiNode.Nodes.Add(faceNode);
                            faceNode.ContextMenuStrip = _control.ContextMenuPageAndLocation;
                        }
                    }

                    projNode.Nodes.Add(cabiNode);
                }
            }
        }

        /// <summary>
        /// Lists circuit symbols under each folder. Device and terminal rows are excluded, and the
        /// remaining rows are bundled into symbols sharing Tag, location and group number. A bundle
        /// with exactly one parent primary becomes a parent node with contact children, and
        /// contacts beyond the parent's declared counts are flagged in red.
        /// </summary>
        private void CreateGroupedCircuitNodes(
            TreeNode projNode,
            IEnumerable<IGrouping<string, PageSymbolRecord>> grouped,
            string dbPath,
            AddressAreaTableData addressTableData)
        {
            string projName = projNode.Text;

            // グループごとにシンボル(組)を作成する
            foreach (var g in grouped)
            {
                // 回路系シンボル(親子回路等含む)と、単独機器を取得する
                // フォルダ毎の回路を取得する
                var locationNode = ControlUtility.FindNodeByPath(projNode, "_", g.Key, true);
                // Groups whose key has no folder node are skipped. This happens, for example, for
                // symbols on a page excluded by the page query.
                if (locationNode == null)
                {
                    continue;
                }

                // 合い符号、グループ番号が同じレコードをまとめて1つのシンボルとして設定する
                var symbols = from x in g
                              where x.SymbolGroupType != SymbolGroupType.Device
                              && !x.IsTerminal
                              group x by new
                              {
                                  // The grouping key is Tag, LocationNo and normalized GroupNo. A
                                  // null or whitespace GroupNo becomes empty, so such rows join
                                  // the same bundle as rows with an empty GroupNo.
                                  x.Tag,
                                  x.LocationNo,
                                  GroupNo = string.IsNullOrWhiteSpace(x.GroupNo) ? string.Empty : x.GroupNo,
                              };

                foreach (var s in symbols)
                {
                    // Parent candidates are rows that are parents and of primary group type. The
                    // query is deferred, so Any, Count and First each re-scan the bundle.
                    var valid = from x in s where x.IsParent && x.SymbolGroupType == SymbolGroupType.Primary select x;

                    if (!valid.Any())
                    {
                        // a接、b接両方なし
                        // グループNoがない場合は1つのまとまったシンボルとして扱う
                        CreateSymbolNodes(locationNode, s, projName, dbPath);
                    }
                    else
                    {
                        // 親子があるグループは子回路1つに親回路複数も追加される
                        var childs = s.ToList();
                        // With two or more parents, only the parents are listed as flat nodes, and
                        // the bundle's other rows are not shown.
                        if (valid.Count() > 1)
                        {
                            // 親回路の数が2つ以上はエラー
                            CreateSymbolNodes(locationNode, valid, projName, dbPath);
                        }
                        else
                        {
                            // 子回路を作る
                            var parent = valid.First();
                            // The single parent is removed from the working list so it is not also
                            // listed as its own child.
                            childs.Remove(parent);
                            var parentItem = CreateSymbolNode(locationNode, parent, projName, dbPath);

                            // 親回路の場合、グループNoから子回路のaa接、b接の数を取得する
                            int countA = 0, countB = 0;
                            // The expected contact counts come from the parent's attributes. A
                            // GroupNo starting with the MS group-type name reads COUNTA2/COUNTB2;
                            // any other value reads COUNTA/COUNTB. An empty GroupNo leaves both
                            // counts at 0, so every a/b child is then flagged.
                            if (!string.IsNullOrEmpty(parent.GroupNo))
                            {
                                var isMag = parent.GroupNo.StartsWith(PinListItem.GroupType.MS.ToString());
                                countA = Convert.ToInt32(parent.GetAttributeAsInt(isMag ? "COUNTA2" : "COUNTA"));
                                countB = Convert.ToInt32(parent.GetAttributeAsInt(isMag ? "COUNTB2" : "COUNTB"));
                            }

                            // 子回路をたてに並び替えて設定する
                            int curA = 0, curB = 0;
                            // Children are ordered by contact type, with separate running counters
                            // for a-type and b-type contacts. Example: with countA = 2 and three
                            // a-type children, the counters become 1, 2, 3; 2 < 3 holds only for
                            // the third, which turns red.
                            foreach (var child in childs.OrderBy(x => x.Contact))
                            {
                                bool isExceeding = false;
                                if (child.Contact == ContactType.SA_NO || child.Contact == ContactType.XA_XNO)
                                {
                                    curA++;
                                    isExceeding = countA < curA;
                                }
                                else if(child.Contact == ContactType.SB_NC || child.Contact == ContactType.XB_XNC)
                                {
                                    curB++;
                                    isExceeding = countB < curB;
                                }
                                else
                                {
                                    // Children with any other contact type are skipped and get no
                                    // node.
                                    continue;
                                }

                                // 配置位置から番地を取得する
                                string address = addressTableData.QueryAddress(child.X, child.Y, child.PageNodeId);

                                // The child's text is the contact name followed by the address
                                // looked up from the child's X/Y position on its page.
                                var childItem = new TreeNode(child.Contact.ToName() + ":" + address);
                                SymbolNodeInfo.AddSymbolInfo(childItem, dbPath, child.PageNodeId, child.Handle);

                                parentItem.Nodes.Add(childItem);

                                if (isExceeding)
                                {
                                    childItem.ForeColor = Color.Red;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists only device symbols, flat, under each folder found by grouping key. Each folder
        /// that receives devices also gets the page/location menu.
        /// </summary>
        private void CreateGroupedDeviceNodes(
            TreeNode projNode,
            IEnumerable<IGrouping<string, PageSymbolRecord>> grouped,
            string dbPath)
        {
            string projName = projNode.Text;

            // グループごとにシンボル(組)を作成する
            foreach (var g in grouped)
            {
                var locationNode = ControlUtility.FindNodeByPath(projNode, "_", g.Key, true);

                if (locationNode != null)
                {
                    var deviceSymbols = from x in g
                                        where x.SymbolGroupType == SymbolGroupType.Device
                                        select x;
                    CreateSymbolNodes(locationNode, deviceSymbols, projName, dbPath);
                    locationNode.ContextMenuStrip = _control.ContextMenuPageAndLocation;
                }
            }
        }

        /// <summary>
        /// Lists terminal blocks under each folder. Terminal rows are bundled by Tag, location,
        /// catalog number and maker. Under each block, one node per terminal number is created from
        /// every row, sorted by number, and positions beyond the block's SPEC count are coloured
        /// red.
        /// </summary>
        private void CreateGroupedTBNodes(
            TreeNode projNode,
            IEnumerable<IGrouping<string, PageSymbolRecord>> grouped,
            string dbPath,
            AddressAreaTableData addressTableData)
        {
            string projName = projNode.Text;
            foreach (var g in grouped)
            {
                var locationNode = ControlUtility.FindNodeByPath(projNode, "_", g.Key, true);

                if (locationNode != null)
                {
                    var terminals = from x in g
                                    where x.IsTerminal
                                    group x by new
                                    {
                                        x.Tag,
                                        x.LocationNo,
                                        Catalog = x.CatalogNo,
                                        x.Maker,
                                    };

                    foreach (var terminal in terminals)
                    {
                        var terminal_catalog = terminal.Key.Tag + ":" + terminal.Key.Catalog;
                        var tbNode = new TreeNode(terminal_catalog);
                        locationNode.Nodes.Add(tbNode);

                        // 端子台の端子位置ノード(端子(-側), 端子(+側), ...)と登録する
                        var lst = new List<KeyValuePair<int, TreeNode>>();
                        int maxSPEC = -1;
                        // Each row of the bundle can contribute several terminal nodes, one per
                        // distinct number found in its TERMINALn attributes.
                        foreach (var terminalRow in terminal)
                        {
                            // 番地ごとにノードを作る
                            var terminalNos = GetTerminalNumbers(terminalRow);
                            if (terminalNos.Count == 0)
                            {
                                // The -1 placeholder keeps rows without usable terminal numbers
                                // visible. Their node is labelled "-", and a number of 0 is also
                                // labelled "-" because only positive numbers are printed.
                                terminalNos.Add(-1);
                            }
                            string address = addressTableData.QueryAddress(terminalRow.X, terminalRow.Y, terminalRow.PageNodeId);
                            foreach (var terminalNo in terminalNos)
                            {
                                var terminalItem = new TreeNode(
                                    (terminalNo > 0 ? terminalNo.ToString() : "-")
                                    + ":" + address);
                                SymbolNodeInfo.AddSymbolInfo(terminalItem, dbPath, terminalRow.PageNodeId, terminalRow.Handle);

                                lst.Add(new KeyValuePair<int, TreeNode>(terminalNo, terminalItem));
                            }

                            // SPEC is taken from the first row that yields a parseable value. For
                            // example, "12p" is uppercased to "12P", has "P" removed to give "12",
                            // and becomes 12.
                            if (maxSPEC < 0)
                            {
                                // 端子台のSPEC属性値を取得する、この値+1は端子数を超えた位置となる
                                string value = terminalRow.GetAttributeRow("SPEC");
                                if (!string.IsNullOrEmpty(value))
                                {
                                    value = value.ToUpper().Replace("P", "");
                                    int longValue = 0;
                                    if (int.TryParse(value, out longValue))
                                    {
                                        maxSPEC = longValue;
                                    }
                                }
                            }
                        }

                        // Nodes are sorted ascending by terminal number, so -1 placeholders come
                        // first and count toward the positions checked below.
                        lst.Sort((a, b) => a.Key - b.Key);
                        foreach (var x in lst)
                        {
                            int index = tbNode.Nodes.Add(x.Value);
                            // index is the zero-based position among the block's children. With
                            // maxSPEC = 12, the node at index 12 (the 13th) and every later one
                            // turns red. When no SPEC was found, maxSPEC stays -1 and nothing is
                            // flagged.
                            if (maxSPEC > 0 && index >= maxSPEC)
                            {
                                x.Value.ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
        }

        ///<summary>
        /// 端子台の端子属性値を取得する
        /// </summary>
        private List<int> GetTerminalNumbers(PageSymbolRecord symbol)
        {
            // Returns the distinct terminal numbers from attributes whose key starts with
            // TERMINAL, case-insensitively. The rest of the key must parse as an integer, and then
            // the value is parsed and kept. Example: TERMINAL1="3", TERMINAL2="4" and
            // TERMINALX="5" give [3, 4]. A null symbol gives an empty list.
            var values = new List<int>();
            if (symbol == null)
            {
                return values;
            }

            foreach (var x in symbol.GetAllAttributeRows())
            {
                string tag = x.Key.ToUpper();
                if (tag.StartsWith("TERMINAL".ToUpper()))
                {
                    tag = tag.Substring("TERMINAL".Length);
                    int a = 0;
                    if (int.TryParse(tag, out a) && int.TryParse(x.Value, out a))
                    {
                        values.Add(a);
                    }
                }
            }

            return values.Distinct().ToList();
        }

        /// <summary>
        /// シンボル情報のノードを生成する
        /// </summary>
        private void CreateSymbolNodes(TreeNode ownerNode, IEnumerable<PageSymbolRecord> items, string projName, string dbPath)
        {
            // Adds one flat node per record, each tagged with its page id and handle.
            foreach (var x in items)
            {
                CreateSymbolNode(ownerNode, x, projName, dbPath);
            }
        }

        private TreeNode CreateSymbolNode(TreeNode ownerNode, PageSymbolRecord item, string projName, string dbPath)
        {
            // The node text is Tag:CatalogNo. The node is returned so that callers such as the
            // circuit builder can hang children under it.
            var symbolNode = new TreeNode(item.Tag + ":" + item.CatalogNo);
            SymbolNodeInfo.AddSymbolInfo(symbolNode, dbPath, item.PageNodeId, item.Handle);
            ownerNode.Nodes.Add(symbolNode);
            return symbolNode;
        }

        /// <summary>
        /// ダブルクリック時に制御盤なら制御盤編集 それ以外は通常動作
        /// </summary>
        public void OnDoubleClick(object sender, EventArgs e)
        {
            // Double-clicks do nothing while the block editor is active.
            if (Misc.InBlockEditor())
            {
                return;
            }

            var view = sender as TreeView;
            if (view == null)
            {
                return;
            }

            if (view.SelectedNode == null || view.SelectedNode.Tag == null)
            {
                return;
            }

            // Only nodes tagged with SymbolNodeInfo react. Project roots hold a path string and
            // folders hold no tag, so both are ignored.
            var info = view.SelectedNode.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            var evnetoId = info.EvnetoId;

            // The page is resolved from the node's project path and page id. If found, it is
            // opened, the symbol is focused by handle, and the clicked node is expanded.
            var page = ProjectTreeManager.GetPage(info.ProjectDBPath, evnetoId.PageNodeId);
            if (page == null)
                return;
            page.Open();
            new CrossPageTools().FocusPageSymbol(evnetoId.PageNodeId, evnetoId.Handle);
            info.TreeNode.Expand();
        }

        /// <summary>
        /// ツリーの再構築
        /// </summary>
        public void ResetTree()
        {
            // 初期化処理の中でドキュメントロックをすることができないため、
            // アイドルハンドラを使用してツリーを再構築する
            AppIdleManager.Instance.Regist(ResetTreeOnIdleHandler);
        }

        private void ResetTreeOnIdleHandler(object sender, EventArgs e)
        {
            // The handler detaches itself from Application.Idle so the rebuild runs once per
            // registration.
            Application.Idle -= ResetTreeOnIdleHandler;
            if (_control != null)
            {
                _control.Focus();
                // The control is rebuilt with a null grouping argument, whereas ResetCabinetTree
                // passes the Cabinet grouping.
                _control.ResetTree(null);
            }
        }

        /// <summary>
        /// 制御盤モードのツリーの再構築
        /// </summary>
        public void ResetCabinetTree()
        {
            // Runs immediately, without deferring to idle. It is a no-op when no control exists.
            if (_control != null)
            {
                _control.Focus();
                _control.ResetTree(UserCtrlDBManager.GroupingType.Cabinet);
            }
        }

        /// <summary>
        /// 制御盤モードのツリーの再構築（アイドルループ）
        /// </summary>
        /// <param name="regenCabinet">
        /// 制御盤シンボルのRegeを実施する場合はTrue</param>
        /// <param name="regen">全体Regenを実施する場合はTrue</param>
        public void ResetCabinetTreeOnIdle(bool regenCabinet = true, bool regen = false)
        {
            //
            // LockDocument中でdocument.SendCommandを実行不可の為、
            // アイドルアプローチ＋このイベント中の処理は軽くする様に配慮
            //
            if (regenCabinet)
            {
                // Registered in this order: cabinet regeneration, optional full regen, then the
                // cabinet tree rebuild. Each handler unregisters itself once it runs.
                AppIdleManager.Instance.Regist(RgenCabinetOnIdleHandler);
            }
            if (regen)
            {
                AppIdleManager.Instance.Regist(RgenOnIdleHandler);
            }
            AppIdleManager.Instance.Regist(ResetCabinetTreeOnIdleHandler);
        }
        private void RgenCabinetOnIdleHandler(object sender, EventArgs e)
        {
            // キャビネット再作成
            Application.Idle -= RgenCabinetOnIdleHandler;
            {
                // The command string ends with a space, which submits it. Nothing is sent when no
                // document is active.
                var doc = Application.DocumentManager.MdiActiveDocument;

                if (doc != null)
                {
                    doc.SendStringToExecute("RegenCabinet ", true, false, false);
                }
            }
        }
        private void RgenOnIdleHandler(object sender, EventArgs e)
        {
            // 画面を再表示する為にコマンド発行
            Application.Idle -= RgenOnIdleHandler;
            {
                // Same pattern as the cabinet handler, but it submits the plain Regen command to
                // redraw the active document.
                var doc = Application.DocumentManager.MdiActiveDocument;

                if (doc != null)
                {
                    doc.SendStringToExecute("Regen ", true, false, false);
                }
            }
        }
        private void ResetCabinetTreeOnIdleHandler(object sender, EventArgs e)
        {
            // Detaches itself, then rebuilds the cabinet tree immediately.
            Application.Idle -= ResetCabinetTreeOnIdleHandler;
            ResetCabinetTree();
        }

        /// <summary>
        /// ノードの属するProject名を取得する
        /// </summary>
        /// <param name="node">このノードの属するProject</param>
        /// <returns>Project名</returns>
        private string GetParentProjectName(TreeNode node)
        {
            // Walks up the Parent links and returns the root node's text, which is the project
            // name because project roots are top-level nodes. Returns null for a null node.
            if (node == null)
            {
                return null;
            }

            string root = node.Text;
            TreeNode p = node.Parent;

            while (p != null)
            {
                root = p.Text;
                p = p.Parent;
            }

            return root;
        }

        /// <summary>
        /// 表示中のページがノードの属するProjectのものであれば取得する
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <returns>表示中のページ、該当しない場合はnull</returns>
        private EVNETOPageReactor GetCurrentPage(TreeNode node)
        {
            // Returns the current page object only when it belongs to the node's project, by
            // comparing OwnerProjectName with the root text. Otherwise it returns null.
            var projName = GetParentProjectName(node);
            if (string.IsNullOrEmpty(projName))
            {
                return null;
            }

            EVNETOPageReactor evnetoPage = EVNETOPageObjectManager.Current;
            if (evnetoPage == null || evnetoPage.OwnerProjectName != projName)
            {
                return null;
            }

            return evnetoPage;
        }

        /// <summary>
        /// 指定要素にフォーカスを与える
        /// </summary>
        /// <param name="node">指定要素</param>
        /// <returns>フォーカスを実行した場合はtrue。TreeViewからアイテムを移動する場合はfalse</returns>
        private bool FocusToItem(TreeNode node)
        {
            // Opens the node's page and focuses its symbol, returning true. It returns false when
            // the node has no SymbolNodeInfo or the page cannot be found. The callers in this
            // class ignore the result.
            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return false;
            }

            var page = ProjectTreeManager.GetPage(info.ProjectDBPath, info.PageNodeId);
            if (page == null)
            {
                return false;
            }

            page.Open();
            new CrossPageTools().FocusPageSymbol(info.PageNodeId, info.Handle);
            return true;
        }

        private CabinetManager GetCabinetManager(TreeNode node)
        {
            // Gets the cabinet manager for the project path taken from the node's SymbolNodeInfo.
            return CabinetManager.GetManager((node.Tag as SymbolNodeInfo).ProjectDBPath, true);
        }

        private Document CurrentDocument
        {
            // Re-read on every access, so it always refers to whichever document is active at that
            // moment.
            get { return Application.DocumentManager.MdiActiveDocument; }
        }

        private void UpdateTreeOnCommandEnded()
        {
            // Removing before adding keeps at most one subscription of the handler on the current
            // document, even when several board commands are started one after another.
            CurrentDocument.CommandEnded -= UpdateTreeOnCommandEndedHandler;
            CurrentDocument.CommandEnded += UpdateTreeOnCommandEndedHandler;
        }

        private void UpdateTreeOnCommandEndedHandler(object sender, CommandEventArgs e)
        {
            // While in-place reference editing is still active, the handler stays subscribed and
            // runs again at the next command end. Once editing has ended, it unsubscribes,
            // regenerates cabinets under a document lock and rebuilds the cabinet tree.
            if (Misc.IsInRefEdit())
            {
                return;
            }

            CurrentDocument.CommandEnded -= UpdateTreeOnCommandEndedHandler;
            var doc = sender as Document;
            if (doc != null)
            {
                using (doc.LockDocument())
                {
                    CmdCabinet.RegenCabinet();
                }
            }

            ResetCabinetTree();
        }

        #region メニュー実装メソッド

        /// <summary>
        /// プロジェクトにキャビネットを追加する
        /// </summary>
        public void AddCabiToProj(TreeNode node)
        {
            // Proceeds only when the active page belongs to the clicked project and editing is
            // allowed outside paper space. The cabinet command runs under a write lock, and the
            // tree refresh is deferred to idle.
            if (GetCurrentPage(node) == null)
            {
                return;
            }

            var doc = CurrentDocument;
            if (!IsExecutable(doc, false))
            {
                return;
            }

            using (doc.LockDocument(DocumentLockMode.Write, nameof(AddCabiToProj), nameof(AddCabiToProj), false))
            {
                CmdCabinet.AddCabinet();
            }

            ResetCabinetTreeOnIdle(true, false);
        }

        /// <summary>
        /// プロジェクトに盤を追加する
        /// </summary>
        public void AddBoardToProj(TreeNode node)
        {
            // Same gating as AddCabiToProj. Passing null to AddBoardImpl adds a board without a
            // target cabinet.
            if (GetCurrentPage(node) == null)
            {
                return;
            }

            var doc = CurrentDocument;
            if (!IsExecutable(doc, false))
            {
                return;
            }

            using (doc.LockDocument(DocumentLockMode.Write, nameof(AddBoardToProj), nameof(AddBoardToProj), false))
            {
                CmdCabinet.AddBoardImpl(null);
            }

            ResetCabinetTreeOnIdle(true, false);
        }

        /// <summary>
        /// キャビネットに盤を追加する
        /// </summary>
        public void AddBoardToCabi(TreeNode node)
        {
            // The cabinet's page is opened and focused first so the command acts on that drawing.
            // The cabinet is found by handle. The idle refresh is queued even when no cabinet
            // matched.
            FocusToItem(node);
            var cabiMgr = GetCabinetManager(node);
            if (cabiMgr == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            var cabinet = cabiMgr.CabinetShapes.FirstOrDefault(x => x.Handle == info.Handle);
            if (cabinet != null)
            {
                var doc = CurrentDocument;
                if (!IsExecutable(doc, false))
                {
                    return;
                }

                using (doc.LockDocument(DocumentLockMode.Write, nameof(AddBoardToCabi), nameof(AddBoardToCabi), false))
                {
                    CmdCabinet.AddBoardImpl(cabinet);
                }
            }

            ResetCabinetTreeOnIdle(true, false);
        }

        /// <summary>
        /// キャビネットの属性を編集する
        /// </summary>
        public void EditCabiAttr(TreeNode node)
        {
            // Same lookup as AddBoardToCabi. The tree is refreshed only when EditCabinet reports
            // that something changed.
            FocusToItem(node);
            var cabiMgr = GetCabinetManager(node);
            if (cabiMgr == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            var cabinet = cabiMgr.CabinetShapes.FirstOrDefault(x => x.Handle == info.Handle);
            if (cabinet != null)
            {
                var doc = CurrentDocument;
                if (!IsExecutable(doc, false))
                {
                    return;
                }

                bool edited = false;
                using (doc.LockDocument(DocumentLockMode.Write, nameof(EditCabiAttr), nameof(EditCabiAttr), false))
                {
                    edited = CmdCabinet.EditCabinet(cabinet, cabiMgr);
                }

                if (edited)
                {
                    ResetCabinetTreeOnIdle(true, false);
                }
            }
        }

        /// <summary>
        /// キャビネットを削除する
        /// </summary>
        public void EraseCabinet(TreeNode node)
        {
            // The cabinet may live in a drawing that is not open. In that case the drawing is read
            // into a side database, edited, saved back to its path and disposed; an open drawing
            // is activated and edited under a document lock instead.
            var cabiMgr = GetCabinetManager(node);
            if (cabiMgr == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            var cabinet = cabiMgr.CabinetShapes.FirstOrDefault(x => x.Handle == info.Handle);
            if (cabinet == null)
            {
                return;
            }

            string path = ProjectUtility.GetPagePath(cabiMgr.ProjectName, cabinet.PageNodeId);
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            // 開いている図面か確認する
            var doc = ProjectUtility.GetOpeningPages(cabiMgr.ProjectName).FirstOrDefault(x => x.Database.Filename == path);
            Database db = null;
            if (doc == null)
            {
                // 開いていない図面は読み込んで編集する
                db = new Database(false, true);
                // The drawing is read from disk into a separate database that is not shown in the
                // editor. Nothing in this branch locks a document, because no document exists for
                // it.
                db.ReadDwgFile(path, FileShare.Read, false, null);
            }
            else
            {
                // The drawing that holds the cabinet is made active before editing, so the
                // ref-edit check and the lock apply to that document.
                Application.DocumentManager.MdiActiveDocument = doc;
                db = doc.Database;
                if (!IsExecutable(doc, true))
                {
                    return;
                }
            }

            // A using statement with a null resource is legal in C# and disposes nothing, so the
            // lock is taken only for an open document.
            using (doc == null ? null : doc.LockDocument())
            {
                CmdCabinet.EraseCabinet(cabinet, db, cabiMgr);
            }

            if (doc == null)
            {
                // For the side database, the cabinet manager's items are refreshed from the edited
                // database before it is saved over the original file and disposed.
                cabiMgr.UpdateItems(db);
                DwgInfoUtils.SaveAs(db, path, true);
                db.Dispose();
            }

            ResetCabinetTreeOnIdle(true, false);
        }

        /// <summary>
        /// 盤の編集を開始する
        /// </summary>
        public void EditBoard(TreeNode node)
        {
            // Acts only when the node's page id and handle resolve to a board. The board's page is
            // focused, any other ref edit is saved, and then in-place editing of this board
            // starts.
            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            if (CabinetManager.GetManager(info.ProjectDBPath, false).GetBoard(info.PageNodeId, info.Handle) == null)
            {
                return;
            }

            new CrossPageTools() { ProjectDBPath = info.ProjectDBPath }.FocusPageSymbol(info.PageNodeId, info.Handle);
            // Ends in-place editing only when it targets a different board from the node's text,
            // so re-selecting the same board keeps the edit session.
            CloseRefEdit(node.Text);
            StartBoardEdit(info.Handle);
        }

        /// <summary>
        /// 指定した盤のインプレイス編集を開始する
        /// </summary>
        public void StartBoardEdit(string handle)
        {
            // Queues InsertToBoardBlock with the board handle, -1 and an empty quoted string, then
            // hooks CommandEnded so the cabinet and tree are refreshed when editing finishes.
            CurrentDocument.SendStringToExecute($"InsertToBoardBlock {handle} -1 \"\" ", true, false, false);
            UpdateTreeOnCommandEnded();
        }

        /// <summary>
        /// 編集中の盤が指定した盤でなければインプレイス編集を終了する
        /// </summary>
        private void CloseRefEdit(string board)
        {
            // Derives the board name from the block currently in ref edit and compares it
            // case-insensitively with the requested board. SaveRefEdit is queued when the names
            // differ, when no board name can be derived, or when ref edit is active but no block
            // name is returned.
            string refEditName = Misc.GetRefEditName();
            if (!string.IsNullOrEmpty(refEditName))
            {
                string boardName = InnerBoard.GetBoardNameFromBlockName(refEditName);
                if (string.IsNullOrEmpty(boardName) || string.Compare(boardName, board, true) != 0)
                {
                    CurrentDocument.SendStringToExecute("SaveRefEdit ", true, false, false);
                }
            }
            else if (Misc.IsInRefEdit())
            {
                CurrentDocument.SendStringToExecute("SaveRefEdit ", true, false, false);
            }
        }

        /// <summary>
        /// 編集操作が実行可能か判定する
        /// </summary>
        /// <param name="curDoc">対象ドキュメント</param>
        /// <param name="enableAtPaperSpace">ペーパー空間でも実行可能な場合はtrue</param>
        private bool IsExecutable(Document curDoc, bool enableAtPaperSpace = true)
        {
            // Editing is refused during ref edit, with a message on the document's command line.
            // With enableAtPaperSpace false, it is also refused outside model space;
            // IsCurrentPaperSpace prints its own message in that case.
            if (Misc.IsInRefEdit())
            {
                curDoc.Editor.WriteMessage("\n** インプレイス編集を終了してから実行して下さい **");
                return false;
            }

            if (!enableAtPaperSpace && IsCurrentPaperSpace())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 盤に機器を挿入する
        /// </summary>
        public void InsertDeviceToBoard(TreeNode node)
        {
            // Requires the node to resolve to a board and the active space to be model space. It
            // then focuses the board, saves any other ref edit and queues a single command string
            // that opens the board block and starts the insert command.
            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            var board = CabinetManager.GetManager(info.ProjectDBPath, false).GetBoard(info.PageNodeId, info.Handle);
            if (board == null)
            {
                return;
            }

            if (IsCurrentPaperSpace())
            {
                return;
            }

            new CrossPageTools() { ProjectDBPath = info.ProjectDBPath }.FocusPageSymbol(info.PageNodeId, info.Handle);
            CloseRefEdit(node.Text);

            // LT版はシンボル挿入コマンドを使う
            string command = "InsertDevice";
            // The LT edition chains the symbol-insert command, and the other editions chain the
            // device-insert command.
            if (AppConstants.AppEdition == AppConstants.eEdition.LT)
            {
                command = "InsertSymbol";
            }

            CurrentDocument.SendStringToExecute($"InsertToBoardBlock {board.Handle} -1 \"\" {command} ", true, false, false);
            UpdateTreeOnCommandEnded();
        }

        /// <summary>
        /// 盤の属性を編集する
        /// </summary>
        public void EditBoardAttr(TreeNode node)
        {
            // The board is searched in every cabinet by page id and handle, and the first match is
            // used. Unlike the cabinet actions, this one is allowed in paper space.
            FocusToItem(node);
            var cabiMgr = GetCabinetManager(node);
            if (cabiMgr == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            InnerBoard board = null;
            foreach (var cabi in cabiMgr.CabinetShapes)
            {
                board = cabi.FirstOrDefault(b => b.PageNodeId == info.PageNodeId && b.Handle == info.Handle);
                if (board != null)
                {
                    break;
                }
            }

            if (board != null)
            {
                var doc = CurrentDocument;
                if (!IsExecutable(doc, true))
                {
                    return;
                }

                bool edited = false;
                using (doc.LockDocument(DocumentLockMode.Write, nameof(EditBoardAttr), nameof(EditBoardAttr), false))
                {
                    edited = CmdCabinet.EditBoardImpl(board, doc.Database);
                }

                if (edited)
                {
                    ResetCabinetTreeOnIdle(true, false);
                }
            }
        }

        /// <summary>
        /// 盤を削除する
        /// </summary>
        public void EraseBoard(TreeNode node)
        {
            // Follows the same open-or-load pattern as EraseCabinet, but the board is found with
            // GetBoard, and the side database is saved without updating the manager's items.
            var cabiMgr = GetCabinetManager(node);
            if (cabiMgr == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            if (info == null)
            {
                return;
            }

            var board = cabiMgr.GetBoard(info.PageNodeId, info.Handle);
            if (board == null)
            {
                return;
            }

            string path = ProjectUtility.GetPagePath(cabiMgr.ProjectName, board.PageNodeId);
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            // 開いている図面か確認する
            var doc = ProjectUtility.GetOpeningPages(cabiMgr.ProjectName).FirstOrDefault(x => x.Database.Filename == path);
            Database db = null;
            if (doc == null)
            {
                // 開いていない図面は読み込んで編集する
                db = new Database(false, true);
                db.ReadDwgFile(path, FileShare.Read, false, null);
            }
            else
            {
                Application.DocumentManager.MdiActiveDocument = doc;
                db = doc.Database;
                if (!IsExecutable(doc, true))
                {
                    return;
                }
            }

            using (doc == null ? null : doc.LockDocument())
            {
                CmdCabinet.EraseBoard(board, db);
            }

            if (doc == null)
            {
                DwgInfoUtils.SaveAs(db, path, true);
                db.Dispose();
            }
            else
            {
                // An open drawing is regenerated here directly. For that reason the queued refresh
                // below skips both the cabinet regeneration and the full regen.
                doc.Editor.Regen();
            }

            ResetCabinetTreeOnIdle(false, false);
        }

        /// <summary>
        /// 盤に配置された機器を削除する
        /// </summary>
        public void EraseDevice(TreeNode node)
        {
            // The clicked node is a device under a board node. The board's page is focused, and
            // any ref edit on another board is saved before the device is looked up by handle.
            if (node == null || node.Parent == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            var boardInfo = node.Parent.Tag as SymbolNodeInfo;
            new CrossPageTools() { ProjectDBPath = boardInfo.ProjectDBPath }.FocusPageSymbol(boardInfo.PageNodeId, boardInfo.Handle);
            CloseRefEdit(node.Parent.Text);

            var doc = CurrentDocument;
            if (!IsExecutable(doc, true))
            {
                return;
            }

            using (doc.LockDocument())
            {
                using (var t = doc.Database.TransactionManager.StartTransaction())
                {
                    var factory = new PageObjectFactory(t, doc.Database, info.PageNodeId);
                    var id = DwgInfoUtils.ToObjectId(doc.Database, info.Handle);
                    var device = factory.GetPageSymbol(id) as DeviceSymbol;
                    if (device != null)
                    {
                        // The device is deleted and saved through the page-object layer, and the
                        // transaction is committed only when the handle resolves to a device
                        // symbol. Otherwise the transaction is disposed uncommitted. The regen and
                        // the refresh happen in both cases.
                        device.Delete();
                        device.AppSave(t, doc.Database);
                        t.Commit();
                    }

                    doc.Editor.Regen();
                    ResetCabinetTreeOnIdle(true, false);
                }
            }
        }

        /// <summary>
        /// 盤に機器を配置する
        /// </summary>
        public void InsertDevice(TreeNode node)
        {
            // The clicked node is an unplaced device under a board. The queued command passes the
            // board handle, then the device's page id and quoted handle, so the device is placed
            // into that board block. CommandEnded then triggers the refresh.
            if (node == null || node.Parent == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            var boardInfo = node.Parent.Tag as SymbolNodeInfo;
            if (info == null || boardInfo == null)
            {
                return;
            }

            var cabiMgr = GetCabinetManager(node.Parent);
            if (cabiMgr == null)
            {
                return;
            }

            if (IsCurrentPaperSpace())
            {
                return;
            }

            cabiMgr.GetBoard(boardInfo.PageNodeId, boardInfo.Handle);
            new CrossPageTools() { ProjectDBPath = boardInfo.ProjectDBPath }.FocusPageSymbol(boardInfo.PageNodeId, boardInfo.Handle);
            CloseRefEdit(node.Parent.Text);
            CurrentDocument.SendStringToExecute($"InsertToBoardBlock {boardInfo.Handle} {info.PageNodeId} \"{info.Handle}\" ", true, false, false);
            UpdateTreeOnCommandEnded();
        }

        /// <summary>
        /// 現在の空間がペーパー空間か判定する
        /// </summary>
        /// <returns>ペーパー空間の場合はtrue</returns>
        public bool IsCurrentPaperSpace()
        {
            // Reads the layout that owns the current space of the active document. Any layout not
            // named "Model" counts as paper space, and a message is written so callers need not
            // print one.
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            IE.Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            using (var t = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)t.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
                var layout = (Layout)t.GetObject(space.LayoutId, OpenMode.ForRead);
                if (layout.LayoutName != "Model")
                {
                    editor.WriteMessage("\n**その操作はモデル空間のみ有効です。 **");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 盤に配置された機器の属性を編集する
        /// </summary>
        public void EditDeviceAttr(TreeNode node)
        {
            // The device is looked up by handle on its page. The transaction is committed only
            // when the attribute dialog returns OK, and the tree refresh is queued in either case.
            if (node == null || node.Parent == null)
            {
                return;
            }

            var info = node.Tag as SymbolNodeInfo;
            var boardInfo = node.Parent.Tag as SymbolNodeInfo;
            new CrossPageTools() { ProjectDBPath = boardInfo.ProjectDBPath }.FocusPageSymbol(boardInfo.PageNodeId, boardInfo.Handle);

            var doc = CurrentDocument;
            if (!IsExecutable(doc, true))
            {
                return;
            }

            using (doc.LockDocument())
            {
                using (var t = doc.Database.TransactionManager.StartTransaction())
                {
                    var factory = new PageObjectFactory(t, doc.Database, info.PageNodeId);
                    var device = factory.GetPageSymbol(DwgInfoUtils.ToObjectId(doc.Database, info.Handle)) as DeviceSymbol;
                    if (device != null
                        && SymbolEditTool.ShowFormEditAttributes(t, doc.Database, device, false, false, false) == SymbolEditTool.SymbolEditStatus.OK)
                    {
                        t.Commit();
                    }

                    ResetCabinetTreeOnIdle(true, false);
                }
            }
        }

        /// <summary>
        /// 制御盤のみコンテキストを有効にする
        /// </summary>
        /// <param name="sender">コンテキストメニューあるいはそのバインドメニュー</param>
        /// <param name="e">セルの情報</param>
        /// <param name="node"></param>
        public void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e, TreeNode node)
        {
            // The menu is cancelled inside the block editor, with a message when a document is
            // active.
            e.Cancel = Misc.InBlockEditor();

            var doc = CurrentDocument;
            if (e.Cancel && doc != null)
            {
                doc.Editor.WriteMessage("\n ** ブロックエディタ内では編集できません **\n");
                return;
            }

            // Project単位で右クリックするパターン
            if (node?.Level == 0)
            {
                // A project is treated as open when the active drawing's file name is among that
                // project's drawing files. With no active document, it is not open.
                bool isOpenedPJ = true;
                if (doc == null)
                {
                    isOpenedPJ = false;
                }
                else if (!ProjectUtility.GetProjectDWGFiles(node.Text).Contains(doc.Database.Filename))
                {
                    isOpenedPJ = false;
                }

                if (sender is ToolStrip cs)
                {
                    foreach (var item in cs.Items)
                    {
                        if (item is ToolStripMenuItem tsm)
                        {
                            // The expand-all and collapse-all items stay enabled on a project
                            // node. Every other item follows whether the project's drawing is
                            // active.
                            if (tsm.Text == "すべて展開" || tsm.Text == "すべて折りたたむ")
                            {
                                tsm.Enabled = true;
                            }
                            else
                            {
                                tsm.Enabled = isOpenedPJ;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree of each listed project once, even when the same path appears several
        /// times.
        /// </summary>
        private void UpdateTreeOnIdle(IEnumerable<string> projDBPath)
        {
            SystemManager.Instance.LOGGER.Debug("Start");

            // エラーボックス情報からProjectのDB全パスを取得する
            // EVNETO+/LTの場合は、pathはProject全体のDBを渡す
            foreach (var path in projDBPath.Distinct())
            {
                UpdateProjectNode(path);
            }

            SystemManager.Instance.LOGGER.Debug("End");
        }
        #endregion

        #region プロジェクト更新イベントハンドラ

        /// <summary>
        /// プロジェクト全削除イベントハンドラ
        /// </summary>
        /// <param name="projNode"></param>
        internal void RemoveProject(ProjectNode projNode)
        {
            // 不正値は無視する
            if (projNode == null)
            {
                return;
            }

            // 存在するならプロジェクトを削除する
            if (_control != null)
            {
                _control.RemoveProject(projNode.Name);
            }

            // Pending diffs for the removed database are dropped, so idle detection does not
            // process a project that no longer exists.
            _projectDiff.RemoveAll(x => x.DBPath == projNode.DBPath);
        }

        /// <summary>
        /// プロジェクト追加イベントハンドラ
        /// </summary>
        /// <param name="proj"></param>
        internal void AddProject(ProjectNode proj)
        {
            // 不正値は無視する
            if (proj == null)
            {
                return;
            }

            AddProject(proj.Name, proj.DBPath);
        }


        /// <summary>
        /// Adds the project to every tree view, one per grouping and display combination, sharing
        /// one connection. Combinations with no view are skipped, and a missing or empty database
        /// path means nothing is added.
        /// </summary>
        internal void AddProject(string projName, string dbPath)
        {
            // 不正値は無視する
            if (_control == null || string.IsNullOrEmpty(dbPath) || !File.Exists(dbPath))
            {
                return;
            }

            using (var conn = new DBConnection(dbPath, true))
            {
                foreach (UserCtrlDBManager.GroupingType groupingType in Enum.GetValues(typeof(UserCtrlDBManager.GroupingType)))
                {
                    foreach (UserCtrlDBManager.DisplaySymbolType symbolType in Enum.GetValues(typeof(UserCtrlDBManager.DisplaySymbolType)))
                    {

                        var view = _control.GetTreeView(groupingType, symbolType);
                        if (view != null)
                        {
                            // Each view gets its own freshly built node, because a tree node can
                            // belong to only one tree.
                            var node = CreateProject(projName, conn, groupingType, symbolType);
                            view.Nodes.Add(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// プロジェクト削除（ページ削除）イベントハンドラ
        /// </summary>
        internal void RemovePages(IEnumerable<NodeId> nodes)
        {
            // 不正値は無視する
            if (nodes == null)
            {
                // Only page-type ids are handled. All of them are assumed to belong to the project
                // of the first page, whose database path is used for every step below.
                return;
            }

            // Pageタイプのみに限定する。削除対象なのでvisibleは不要
            var reduceNodes = nodes.Where(x => x.Type == NodeId.NodeObjectType.Page);
            if (reduceNodes == null || !reduceNodes.Any())
            {
                return;
            }

            ProjectNode projNode = null;

            // 初めにあったページの属するProjectのDB全パスを取得する
            var projId = reduceNodes.First().GetParentProjectId();
            // When the parent project id or its object cannot be resolved, nothing is deleted or
            // refreshed.
            if (projId != null)
            {
                projNode = projId.GetObject() as ProjectNode;
            }

            // ProjectDBパスが不正ならば無視する
            if (projNode == null)
            {
                return;
            }

            using (var conn = new DBConnection(projNode.DBPath, true))
            {
                // The report rows of all removed pages are deleted inside one transaction.
                // DeleteReportRecord replaces each page's rows with an empty set.
                conn.BeginTransaction();
                foreach (var x in reduceNodes)
                {
                    //  ページを削除の場合、該当する帳票を削除する
                    DeleteReportRecord(conn, x.Id);
                }

                conn.CommitTransaction();
            }
            // _errBox exists only in the PRO edition, so elsewhere no error-box entries are
            // removed.
            if (_errBox != null)
            {
                // エラーボックスから指定ページを削除する
                foreach (var x in reduceNodes)
                {
                    // Error-box entries are removed per page, then the project's trees are
                    // rebuilt.
                    _errBox.RemovePageItem(projNode.DBPath, x.Id);
                }
            }

            // ツリービューを更新する
            UpdateProjectNode(projNode.DBPath);
        }

        /// <summary>
        /// プロジェクト更新イベントハンドラ
        /// </summary>
        internal void UpdateProjectNode(ProjectNode projNode)
        {
            if (projNode != null)
            {
                // A null project is ignored.
                UpdateProjectNode(projNode.DBPath);
            }
        }

        /// <summary>
        /// プロジェクト更新イベントハンドラ
        /// </summary>
        internal void UpdateProjectNode(string dbPath)
        {
            // 引数は空チェック、コントロールは初期化済チェック
            if (string.IsNullOrEmpty(dbPath) || _control == null)
            {
                // Nothing happens without a path or before the tree control exists.
                return;
            }

            // The project node is resolved from the database path, and trees are then matched by
            // that project's name.
            var projNode = ProjectTreeManager.GetPathProject(dbPath);
            if (projNode == null)
            {
                return;
            }

            using (var conn = new DBConnection(projNode.DBPath, true))
            {
                foreach (UserCtrlDBManager.GroupingType groupingType in Enum.GetValues(typeof(UserCtrlDBManager.GroupingType)))
                {
                    foreach (UserCtrlDBManager.DisplaySymbolType symbolType in Enum.GetValues(typeof(UserCtrlDBManager.DisplaySymbolType)))
                    {
                        var view = _control.GetTreeView(groupingType, symbolType);
                        if (view != null)
                        {
                            // 更新対象ツリーを見つける
                            // 作り直すので、展開されているノードだけ保存する
                            List<string> expanded;
                            // Only views that already contain a root with this project name are
                            // rebuilt; views without it are left untouched.
                            var projTree = GetProjectNode(view, projNode.Name);
                            if (projTree != null)
                            {
                                // Expansion state is kept by FullPath, which is built from node
                                // texts. After the rebuild, nodes whose path text is unchanged are
                                // expanded again, while renamed pages or locations come back
                                // collapsed.
                                expanded = projTree.Nodes.GetAllNodes()
                                    .Where(x => x.IsExpanded).Select(x => x.FullPath).ToList();

                                // 更新対象ツリーをクリアする
                                view.BeginUpdate();
                                // The root node itself is reused, so its text and Tag path stay
                                // the same while its children are rebuilt.
                                projTree.Nodes.Clear();

                                // ツリーを作る
                                CreateProject(projTree, conn, groupingType, symbolType);

                                foreach (var x in projTree.Nodes.GetAllNodes().Where(n => expanded.Contains(n.FullPath)))
                                {
                                    if (!x.IsExpanded)
                                    {
                                        x.Expand();
                                    }
                                }

                                // BeginUpdate/EndUpdate surround the clear and rebuild so the view
                                // does not repaint for each added node.
                                view.EndUpdate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     名前が一致するプロジェクトを返却する、ない場合はnullを返却する
        /// </summary>
        /// <param name="view"></param>
        /// <param name="projName"></param>
        private TreeNode GetProjectNode(TreeView view, string projName)
        {
            // Returns the first root whose text equals the project name. With duplicate project
            // names, only the first is found.
            foreach (TreeNode node in view.Nodes)
            {
                if (node.Text == projName)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// DBパスが一致するプロジェクトを返却する、ない場合はnullを返却する
        /// </summary>
        /// <param name="view"></param>
        /// <param name="dbPath"></param>
        private TreeNode GetProjectNodeByDBPath(TreeView view, string dbPath)
        {
            // Matches roots by the path string stored in Tag, which CreateProject sets. Roots
            // without a tag are logged and skipped.
            foreach (TreeNode node in view.Nodes)
            {
                if (node.Tag == null)
                {
                    SystemManager.Instance.LOGGER.Warn("ProjectNode has not Tag. NodeText = " + node.Text);
                    continue;
                }

                if (node.Tag.ToString() == dbPath)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 配置変えしたページ区分によって、ツリー表示項目を更新する
        /// </summary>
        public void OnPageEditChanged(PageNode page)
        {
            // Refreshes only when a page's location actually changed, because only then does the
            // location tree differ.
            if (page == null || page.Location == page.OldLocation)
            {
                return;
            }

            // 親のプロジェクトNodeの取り出し方は決まっているのでここに記述しておく
            var projId = page.Id.GetParentProjectId();
            if (projId == null)
            {
                SystemManager.Instance.LOGGER.Error("Can not get ProjectId. PageName = " + page.Name);
                return;
            }
            var projNode = projId.GetObject() as ProjectNode;
            UpdateProjectNode(projNode);
        }

        /// <summary>
        /// ページ表示順を更新する
        /// </summary>
        /// <param name="conn"></param>
        public void UpdatePageOrder(DBConnection conn)
        {
            // Reorders the existing page folders under each page-grouped view to the database
            // order, without rebuilding them. Folders are matched by their display text against
            // NodeName.
            if (_control == null || conn == null)
            {
                return;
            }

            // DBのページ情報を取得し、表示順にNodeNameのリストを生成する
            var pageOrder = conn.Execute(QueryPage).AsEnumerable().Select(r => r.Field<string>("NodeName"));

            foreach (UserCtrlDBManager.DisplaySymbolType type in Enum.GetValues(typeof(UserCtrlDBManager.DisplaySymbolType)))
            {
                var view = _control.GetTreeView(UserCtrlDBManager.GroupingType.Page, type);
                if (view == null)
                {
                    SystemManager.Instance.LOGGER.Error("TreeView not found. DBPath = " + conn.Path);
                    continue;
                }

                // TreeNodeをDBパスで検索しプロジェクトNodeを取得する
                var projectNode = GetProjectNodeByDBPath(view, conn.Path);
                if (projectNode == null)
                {
                    SystemManager.Instance.LOGGER.Error("ProjectNode not found. DBPath = " + conn.Path);
                    continue;
                }

                List<TreeNode> newNodes = new List<TreeNode>();

                // ページ表示順でoldTreeNodesを並べ替える、これで表示順が同期が取れる
                foreach (var name in pageOrder)
                {
                    // Each matched folder is moved to a new list. The loop breaks right after
                    // Remove, so the node collection is not enumerated further after it has
                    // changed.
                    foreach (TreeNode pageNode in projectNode.Nodes)
                    {
                        if (pageNode.Text == name)
                        {
                            newNodes.Add(pageNode);
                            projectNode.Nodes.Remove(pageNode);
                            break;
                        }
                    }
                }

                // DBの表示順でTreeをセットする
                foreach (var x in newNodes)
                {
                    // Matched folders are re-added at the end in database order. Folders whose
                    // text matched no page name stay in front of them.
                    projectNode.Nodes.Add(x);
                }
            }
        }
        #endregion
        #region 報告差分監視

        /// <summary>
        /// プロジェクトDBでの変更を検知するため
        /// パスとクラス情報のリスト
        /// </summary>
        private List<ProjectDBDiff> _projectDiff = new List<ProjectDBDiff>();

        /// <summary>
        /// DB変更の監視を無効にする場合はtrue
        /// </summary>
        public bool DisableMonitoring
        {
            // While true, BeforeUpdateDB and AfterUpdateDB return immediately and no diffs are
            // collected.
            get;
            set;
        }

        /// <summary>
        /// DB変更時の処理
        /// </summary>
        public void BeforeUpdateDB(DBConnection conn)
        {
            // One ProjectDBDiff is kept per database path, compared case-insensitively. Later
            // updates to the same path keep the first snapshot until idle detection clears the
            // list.
            if (DisableMonitoring)
            {
                return;
            }

            if (AppConstants.AppEdition == AppConstants.eEdition.LT)
            {
                // 【データ出力】【プロジェクト編集】での差分検出は無効
                return;
            }

            // PjDBの変更を見張る
            if (!_projectDiff.Any(x => string.Compare(x.DBPath, conn.Path, true) == 0))
            {
                _projectDiff.Add(new ProjectDBDiff(conn));
            }
        }

        /// <summary>
        /// DB変更終了時の処理
        /// </summary>
        public void AfterUpdateDB()
        {
            // Schedules idle diff detection when snapshots exist, unless the active command is
            // QUIT. Any exception is logged rather than thrown to the caller.
            if (DisableMonitoring)
            {
                return;
            }

            if (AppConstants.AppEdition == AppConstants.eEdition.LT)
            {
                // 【データ出力】【プロジェクト編集】での差分検出は無効
                return;
            }

            try
            {
                if (_projectDiff.Any())
                {
                    bool isClearPath = false;
                    var doc = Application.DocumentManager.MdiActiveDocument;
                    if (doc != null)
                    {
                        // CommandInProgress is uppercased, so any letter case of QUIT is
                        // recognised.
                        var runningCommand = doc.CommandInProgress;
                        if (!string.IsNullOrEmpty(runningCommand))
                        {
                            // アプリケーション終了の場合は、この対応無しだと、
                            // Idle.Regist()時の以下にExceptionとなる場合がある
                            // IdleManager.cs
                            //     AcAp.DocumentManager.MdiActiveDocument.LockDocument
                            isClearPath = runningCommand.ToUpper() == "QUIT";
                        }
                    }

                    if (!isClearPath)
                    {
                        // アイドル時の差分検出処理を登録する
                        // 保存完了や登録完了イベントを参照すると、報告項目が漏れる可能性がある
                        AppIdleManager.Instance.Regist(DetectDifferenceOnIdle);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error("DB差分検出イベントハンドラの登録", ex);
            }
        }

        /// <summary>
        /// DB変更差分検出処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetectDifferenceOnIdle(object sender, EventArgs e)
        {
            // Runs once per registration by detaching itself from Application.Idle. The pending
            // list is cleared in finally, even when detection fails.
            SystemManager.Instance.LOGGER.Info("アイドル時DB差分検出イベントハンドラ実行");
            Application.Idle -= DetectDifferenceOnIdle;
            try
            {
                // 更新確認ダイアログは1つでいい
                bool isFirstMsgBoxShow = false;

                // Each project computes its diff first. The confirmation dialog is shown at most
                // once per run, for the first project whose changed symbols include a change, so
                // only that project's update can be declined.
                foreach (var x in _projectDiff)
                {
                    // 変更内容を見つける
                    x.DetectDiff();

                    // 帳票の更新を見送るかどうか
                    bool isUpdateDeclined = false;

                    // 初回時に帳票更新確認ダイアログを表示する
                    // 差分が発生しない場合は差分情報がnullになります
                    if (x.CurrentChangedSymbols != null)
                    {
                        // When no diff arose, CurrentChangedSymbols is null, no dialog is shown,
                        // and the project counts as not declined.
                        if (x.CurrentChangedSymbols.Any(a => a.HasChange) && !isFirstMsgBoxShow)
                        {
                            isFirstMsgBoxShow = true;
                            var result = MessageBox.Show("シンボルが変更されました。帳票を更新しますか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.No)
                            {
                                isUpdateDeclined = true;
                            }
                        }
                    }

                    // Unless declined, reports are updated from the current changes and the
                    // project's old error-box entries are cleared. The new entries are then added,
                    // and the error box is shown only when the update was declined.
                    if (!isUpdateDeclined)
                    {
                        // 前回の帳票を更新
                        ReportUpdator.UpdateAll(x.CurrentChangedSymbols);

                        // 以前エラーボックスに登録されていたエラーを消す
                        ClearErrorBox(x.DBPath);
                    }

                    // エラーボックスにエラー追加
                    AddItemToErrorBox(x.DBPath, x.ChangedSymbols, isUpdateDeclined);
                }
                // TreeViewを更新する
                UpdateTreeOnIdle(_projectDiff.Select(x => x.DBPath));
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error("アイドル時の差分検出処理エラー", ex);
            }
            finally
            { 
                // Clearing here means the next database update starts a fresh snapshot.
                _projectDiff.Clear(); 
            }
        }

        #endregion
        #region 帳票情報[DWG_Report]出力

        /// <summary>
        /// 帳票情報の更新 
        /// </summary>
        public void OnReportCreated(
            ReportFormatter formatter,
            OutputInfo condition,
            IEnumerable<long> pageIds,
            int number,
            int index)
        {
            // Only DWG report formatters whose created block reference is valid and lies in a
            // document that is a project page are handled.
            if (formatter == null)
            {
                return;
            }

            if(formatter is DwgReportFormatter dwgReport)
            {
                ObjectId blockRefId = dwgReport.CreateBlockRefId;
                if (!blockRefId.IsValid)
                {
                    return;
                }

                var doc = Application.DocumentManager.GetDocument(blockRefId.Database);
                if (ProjectTreeManager.GetPageNode(doc) == null)
                {
                    return;
                }

                IEnumerable<ReportRowHandle> rowHandles = null;
                if (formatter.Report != null && formatter.Report.Columns.Contains("Handles"))
                {
                    // Every row with a non-empty Handles value is expanded into one entry per
                    // handle, tagged with the row's position idx. idx counts only the rows that
                    // passed the filter; for example, if row 0 has no handles, the next row gets
                    // idx 0.
                    rowHandles = formatter.Report.AsEnumerable()
                                                 .Where(r => r["Handles"] != null && r["Handles"].ToString() != string.Empty)
                                                 .SelectMany((x, idx) => EVNETOObjId.ConvertToHandles(x["Handles"].ToString())
                                                             .Select(h => new ReportRowHandle(h, idx)));
                }

                if (rowHandles == null)
                {
                    return;
                }

                // With no Handles column, nothing is written. With the column but zero handles,
                // only the table-of-contents category continues.
                if (!rowHandles.Any() && condition.TypeCategory != SheetAttribute.Category.Mokuji)
                {
                    // 目次の場合、NumberプロパティのみなのでHandlesがなくても出力する
                    return;
                }

                var db = blockRefId.Database;

                // DWGに帳票情報設定
                using (var t = db.TransactionManager.StartTransaction())
                {
                    // The page ids are de-duplicated. The XData is written to the block reference
                    // and committed only when the built report data is valid.
                    var report = new ReportXData(blockRefId, condition, rowHandles, pageIds.Distinct(), number, index);
                    if (report.IsValid)
                    {
                        var br = t.GetObject(blockRefId, OpenMode.ForWrite, false, true) as Entity;
                        br.XData = report.ToResultBuffer(db);
                        t.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// DB帳票テーブルの情報更新
        /// </summary>
        public void UpdateReportTable(DBConnection conn, long pageNodeId, IEnumerable<ReportXData> reports)
        {
            // Replaces every report row of one page with the given reports. Errors are logged, not
            // thrown.
            try
            {
                SystemManager.Instance.LOGGER.Info("DBConnectionAdapterの初期化開始");

                using (var adapter = new DBConnectionAdapter(conn))
                {
                    SystemManager.Instance.LOGGER.Info("DBConnectionAdapterの初期化完了");

                    // DBに帳票情報を書き込む
                    if (!AlteredDatabasePath_Report.Contains(conn.Path))
                    {
                        // Schema work runs at most once per database path per session: the table
                        // is created if missing, and the Pages and IncOption columns are added to
                        // older tables that lack them. The path is recorded before the statements
                        // run, so a failure is not retried in the same session.
                        AlteredDatabasePath_Report.Add(conn.Path);

                        //DWG_ReportのPages列追加
                        SystemManager.Instance.LOGGER.Info("DWG_Reportテーブルの作成開始");
                        adapter.ExecuteNonQuery(QueryCreateReportTable);
                        SystemManager.Instance.LOGGER.Info("DWG_Reportテーブルの作成完了");

                        try
                        {
                            // Errors while reading field names or altering the table are
                            // swallowed, so a schema problem does not stop the row replacement
                            // below.
                            var fields = adapter.GetFieldNames(ProjectDBDef.TableNames.DWG_Report.ToString());
                            if (fields != null)
                            {
                                if (!fields.Any(name => name == ProjectDBDef.DWG_Report.Pages.ToString()))
                                {
                                    SystemManager.Instance.LOGGER.Info("DWG_ReportテーブルにPages列を追加開始");
                                    adapter.ExecuteNonQuery(AddPageColumn);
                                    SystemManager.Instance.LOGGER.Info("DWG_ReportテーブルにPages列を追加完了");
                                }
                                //DWG_ReportのIncOption列追加
                                if (!fields.Any(name => name == ProjectDBDef.DWG_Report.IncOption.ToString()))
                                {
                                    SystemManager.Instance.LOGGER.Info("DWG_ReportテーブルにIncOption列を追加開始");
                                    adapter.ExecuteNonQuery(AddIncOptionColumn);
                                    SystemManager.Instance.LOGGER.Info("DWG_ReportテーブルにIncOption列を追加完了");
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The filter limits the loaded rows to this page, so rows of other pages are
                    // not touched.
                    string filter = string.Format($" Where {ProjectDBDef.DWG_Report.PageNodeId} = {pageNodeId}");
                    
                    SystemManager.Instance.LOGGER.Info("DWG_Reportテーブルの値を取得開始");
                    var table = adapter.Execute(QueryReport + filter);
                    SystemManager.Instance.LOGGER.Info("DWG_Reportテーブルの値を取得完了");

                    // 既存の帳票レコードを削除して置き換える
                    foreach (System.Data.DataRow x in table.Rows)
                    {
                        // Delete only marks each row as deleted. The adapter's Update then removes
                        // them in the database along with inserting the added rows; an empty
                        // reports list therefore just deletes the page's rows.
                        x.Delete();
                    }

                    foreach (var item in reports)
                    {
                        table.Rows.Add(item.AsItemArray());
                    }

                    SystemManager.Instance.LOGGER.Info("DWG_Reportテーブルの値を更新開始");
                    adapter.Update(table);
                    SystemManager.Instance.LOGGER.Info("DWG_Reportテーブルの値を更新完了");
                }
                // The path is remembered for report-set cleanup at quit, even when no report rows
                // were written.
                if (!_savedProjectDBs.Contains(conn.Path))
                {
                    _savedProjectDBs.Add(conn.Path);
                }
            }
            catch(Exception ex)
            {
                SystemManager.Instance.LOGGER.Error("DB帳票テーブル更新エラー", ex);
            }
        }

        /// <summary>
        /// The composite primary key (PageNodeId, Handle) means one report row per block on a page.
        /// </summary>
        private static readonly string QueryCreateReportTable =
            $"CREATE TABLE IF NOT EXISTS {ProjectDBDef.TableNames.DWG_Report} (" +
            $"{ProjectDBDef.DWG_Report.PageNodeId} INTEGER NOT NULL, " +
            $"{ProjectDBDef.DWG_Report.Handle} TEXT NOT NULL, " +
            $"{ProjectDBDef.DWG_Report.Category} INTEGER NOT NULL, " +
            $"{ProjectDBDef.DWG_Report.FilePath} TEXT, " +
            $"{ProjectDBDef.DWG_Report.Locations} TEXT, " +
            $"{ProjectDBDef.DWG_Report.Tags} TEXT, " +
            $"{ProjectDBDef.DWG_Report.Items} TEXT, " +
            $"{ProjectDBDef.DWG_Report.Pages} TEXT, " +
            $"{ProjectDBDef.DWG_Report.IncOption} INTEGER, " +
            $"PRIMARY KEY ({ProjectDBDef.DWG_Report.PageNodeId}, {ProjectDBDef.DWG_Report.Handle})" +
            ")";

        /// <summary>
        /// Used only when an existing table has no Pages column.
        /// </summary>
        private static readonly string AddPageColumn =
            $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Report} " +
            $"ADD COLUMN {ProjectDBDef.DWG_Report.Pages} TEXT";

        /// <summary>
        /// Used only when an existing table has no IncOption column.
        /// </summary>
        private static readonly string AddIncOptionColumn =
            $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Report} " +
            $"ADD COLUMN {ProjectDBDef.DWG_Report.IncOption} INTEGER";

        /// <summary>
        /// 過去にDB更新の帳票不備対応済みかどうか
        /// </summary>
        private static List<string> AlteredDatabasePath_Report = new List<string>();

        /// <summary>
        ///     帳票情報の更新を行ったプロジェクトライブラリ
        /// </summary>
        private static List<string> _savedProjectDBs = new List<string>();

        /// <summary>
        /// 図面終了時のイベントハンドラ
        /// </summary>
        public static void OnBeginQuit(object sender, EventArgs e)
        {
            // イベント解除
            Application.BeginQuit -= OnBeginQuit;

            // Unsubscribes first, so the cleanup runs once, then prunes report sets in every
            // database whose report table was written this session.
            UpdateReportSet();
        }

        /// <summary>
        /// 報告書編集のため、帳票情報を基にレコードセットの整理を行う
        /// </summary>
        private static void UpdateReportSet()
        {
            // Databases whose files no longer exist are skipped.
            foreach (var path in _savedProjectDBs)
            {
                if (File.Exists(path))
                {
                    using (var conn = new DBConnection(path, true))
                    {
                        UpdateProjectReportSet(conn);
                    }
                }
            }
        }

        /// <summary>
        /// プロジェクトDB単体を対象とした報告書編集のため、帳票情報を基にレコードセットの整理を行う
        /// </summary>
        private static void UpdateProjectReportSet(DBConnection conn)
        {
            // DB上の帳票レコードを取得
            var queryDWG_Report = $"SELECT {ProjectDBDef.DWG_Report.PageNodeId}, {ProjectDBDef.DWG_Report.Handle} " +
                $"FROM {ProjectDBDef.TableNames.DWG_Report}";
            // Collects the (page, handle) pairs of every current report row. A report-set record
            // whose pair is missing from this list has lost its report block.
            var dwgReportTable = conn.Execute(queryDWG_Report);
            var currentReports = dwgReportTable.AsEnumerable()
                .Select(r => new EVNETOObjId(Misc.Field<long>(r, ProjectDBDef.DWG_Report.PageNodeId), Misc.Field<string>(r, ProjectDBDef.DWG_Report.Handle)))
                .ToList();

            // レコードセットの抽出
            var reportSetUtility = new ReportSetUtility(conn);
            var reportSetTable = reportSetUtility.GetTable(conn);
            var defaultReportSetRecords = reportSetTable.AsEnumerable().Select(r => ReportSetRecord.FromRow(r)).ToList();

            // レコードセットから帳票への逆引き検証を行い、処分するレコードを抽出する
            var vanishingRepSetRecords = new List<ReportSetRecord>();
            // Records whose report block is gone are removed from the report set below, but their
            // drawing objects are not erased.
            foreach (var rec in defaultReportSetRecords)
            {
                // 帳票にレコードセットが参照する外郭が無い場合、処分対象である
                if (!currentReports.Any(id => id.PageNodeId == rec.PageNodeId && id.Handle == rec.Handle))
                {
                    vanishingRepSetRecords.Add(rec);
                }
            }

            var cascadedVanishingRepSetRec = new List<ReportSetRecord>();
            // Other records that share a Number with a vanished record are candidates for
            // cascading removal. For them the drawing objects are erased and the report rows
            // deleted as well.
            foreach (var repSetNumber in vanishingRepSetRecords.Select(x => x.Number).Distinct())
            {
                var sameNumberRepSetRecords = defaultReportSetRecords.Where(r => r.Number == repSetNumber);
                foreach (var repSet in sameNumberRepSetRecords)
                {
                    if (!vanishingRepSetRecords.Contains(repSet))
                    {
                        cascadedVanishingRepSetRec.Add(repSet);
                    }
                }
            }

            // レコードセットの位置合わせ
            // 同一ページ内の基点、たとえば
            // X:0,Y:0 - A
            // X:0,Y:1 - B
            // X:0,Y:2 - C
            // のような順番位置が定義されているものとし、以下のように消失するケースを想定する。
            // 再配置時にX:0,Y:-1 - A、X:0,Y:1 - B、のような位置変更はありえない
            //
            //    X:0,Y:0 - A  ##### 消
            // -> X:0,Y:1 - B
            // -> X:0,Y:2 - C
            //
            //
            // -> X:0,Y:0 - A
            // -> X:0,Y:1 - B
            //    X:0,Y:2 - C  ##### 消
            //

            // 前後または上下左右にシフトしたレコードセットを抽出する
            foreach (var grp in cascadedVanishingRepSetRec.GroupBy(rep => rep.PageNodeId).ToList())
            {
                // GroupWiseで消失対象パレットのPageIndex属性の最小値
                var lostMinPageIndex = grp.Min(x => x.PageIndex);
                // GroupWiseで消失対象パレットのPageIndex属性の最大値
                var lostMaxPageIndex = grp.Max(x => x.PageIndex);
                // A page's candidates are kept when their smallest PageIndex is 0 and every index
                // strictly between the minimum and maximum is present. For example, indexes 0, 1,
                // 2 are kept, while 0, 2 (missing 1) or 1, 2 (starting at 1) remain candidates.
                if (lostMinPageIndex == 0)
                {
                    // 消失したPageIndexの先頭が0(先頭)の場合、
                    // 再配置によって順番位置が前へシフトしたパレットの可能性がある
                    var isAllLostInRange = true;
                    for (var pageIndex = lostMinPageIndex + 1; pageIndex < lostMaxPageIndex; pageIndex++)
                    {
                        if (!grp.Any(x => x.PageIndex == pageIndex))
                        {
                            isAllLostInRange = false;
                            break;
                        }
                    }

                    if (isAllLostInRange)
                    {
                        cascadedVanishingRepSetRec.RemoveAll(x => grp.Contains(x));
                    }
                }
            }

            var projName = ProjectUtility.GetProjectNameFromDBPath(conn.Path);
            foreach (var grpPageNodeId in cascadedVanishingRepSetRec.GroupBy(rep => rep.PageNodeId))
            {
                // 帳票のレコードがないので、最初はpageAreaからシンボル情報を取得する
                var pageDWG = ProjectUtility.GetPagePath(projName, grpPageNodeId.Key);

                // Candidates on a page whose drawing cannot be found are not erased from any
                // drawing, but their rows are still deleted below.
                if (string.IsNullOrEmpty(pageDWG) || !File.Exists(pageDWG))
                {
                    // 指定したページが存在しないため、レコードセットを消失させる
                    continue;
                }

                var isWritten = false;
                // Each page drawing is opened from disk, the candidates' objects are erased by
                // handle, and the drawing is saved on close only when at least one object was
                // erased.
                using (var dwg = new DWGFileEditor(pageDWG))
                {
                    dwg.Open(true);

                    // 該当シンボル情報から外郭情報を取得する
                    using (var t = dwg.StartTransaction())
                    {
                        foreach (var lostReportSetRec in grpPageNodeId)
                        {
                            var handle = DwgInfoUtils.ToObjectId(dwg.Db, lostReportSetRec.Handle);

                            // 削除対象となった図面内の外郭を削除する
                            var dbObject = t.GetObject(handle, OpenMode.ForWrite, false, true);
                            // Handles that no longer resolve to an object are passed over without
                            // error.
                            if (dbObject != null)
                            {
                                dbObject.Erase();
                                isWritten = true;
                            }
                        }

                        t.Commit();
                    }

                    dwg.Close(isWritten);
                }
            }

            // レコードセット行列の不整合を整理する、帳票に紐づかないレコードはレコードセット帳票側の問題の為削除を行う
            // ロールバックしている場合、一部の帳票にレコードセットが存在しないケースも本処理で削除する
            foreach (var x in cascadedVanishingRepSetRec.Union(vanishingRepSetRecords))
            {
                // レコードセット行列を削除する
                reportSetUtility.DeleteReportSetRow(conn, x.Number, x.PageIndex);
            }

            // Before this point, the report-set rows of both vanished and cascaded records have
            // been removed by Number and PageIndex. Here only the cascaded records' report rows
            // are deleted, because the vanished ones have none.
            foreach (var x in cascadedVanishingRepSetRec)
            {
                // Single quotes in the handle are doubled before it is placed inside the SQL
                // string literal.
                var query = $"DELETE FROM {ProjectDBDef.TableNames.DWG_Report} WHERE {ProjectDBDef.DWG_Report.PageNodeId} = {x.PageNodeId} AND {ProjectDBDef.DWG_Report.Handle} = '{x.Handle?.Replace("'", "''")}'";
                conn.Execute(query);
            }
        }

        /// <summary>
        /// ページ削除時に帳票の削除を行う
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="pageNodeId"></param>
        public void DeleteReportRecord(DBConnection conn, long pageNodeId)
        {
            // An empty report list makes UpdateReportTable delete every report row of the page and
            // insert nothing.
            UpdateReportTable(conn, pageNodeId, new List<ReportXData>());
        }
        #endregion

        /// <summary>
        /// ツリーノードに紐づけるシンボル情報
        /// </summary>
        private class SymbolNodeInfo
        {
            /// <summary>
            /// 紐づけ先のツリーノード
            /// </summary>
            public TreeNode TreeNode
            {
                // Back-reference to the node this info is attached to. It is cleared when the node
                // receives new info.
                get;
                private set;
            }

            /// <summary>
            /// プロジェクトDBのパス
            /// </summary>
            public string ProjectDBPath
            {
                get;
                private set;
            }

            /// <summary>
            /// ページのノードID
            /// </summary>
            public long PageNodeId
            {
                // Page id and handle are read through EvnetoId, which AddSymbolInfo fills.
                get { return EvnetoId.PageNodeId; }
            }

            /// <summary>
            /// シンボルのハンドル
            /// </summary>
            public string Handle
            {
                get { return EvnetoId.Handle; }
            }

            /// <summary>
            /// シンボルのID
            /// </summary>
            public EVNETOObjId EvnetoId { get; } = new EVNETOObjId();

            /// <summary>
            /// Instances are created only through AddSymbolInfo, which also links the info to its
            /// node.
            /// </summary>
            private SymbolNodeInfo()
            {
            }

            /// <summary>
            /// ツリーノードにシンボル情報を設定する
            /// </summary>
            public static SymbolNodeInfo AddSymbolInfo(TreeNode treeNode, string dbPath, long page, string handle)
            {
                // 以前の情報があれば紐づけを解除する
                if (treeNode.Tag is SymbolNodeInfo oldInfo)
                {
                    // Any earlier info loses its node reference, so it no longer points at a node
                    // that now carries different info.
                    oldInfo.TreeNode = null;
                    treeNode.Tag = null;
                }

                // A fresh info is filled with the database path, page id and handle, then stored
                // in the node's Tag, which the handlers read back with "as SymbolNodeInfo".
                var info = new SymbolNodeInfo();
                info.ProjectDBPath = dbPath;
                info.EvnetoId.PageNodeId = page;
                info.EvnetoId.Handle = handle;
                info.TreeNode = treeNode;
                treeNode.Tag = info;
                return info;
            }
        }
    }
}
