/*
 * Manages the project palette and the project data behind it: each project is a SQLite work DB
 * registered by name in the INI section ProjectList, and its tree of folder and page nodes lives
 * in the CONF_ProjectTree and CONF_StylePage tables. The class holds at most one open work DB
 * connection in _workDB, which most methods read and write, and opening another DB first closes
 * the current one. Adding, renaming, moving, deleting, excluding, copying and importing nodes
 * change the DB inside a transaction on that connection and then create, move or delete the
 * matching folders and DWG files, with DBTreeManager told of the change. The palette set and its
 * tree control are static, so every instance shares them once ShowProjectTree has created them.
 * CAD drawings are tied to page nodes by finding the work DB from the drawing's folder and
 * matching the drawing path against the stored SavePath.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common;
using EVNETO.Common.Ini;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.Common.Page;
using EVNETO.Catalog;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.DBManager;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Windows;
using CadApp = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = EVNETO.Common.Interaction.Message;
using SystemManager = EVNETO.Common.EVNETOApp.SystemManager;
using ProjectDBDef = EVNETO.Common.EVNETOApp.ProjectDBDef;

namespace EVNETO.ProjectObject
{
    /// <summary>
    /// プロジェクトツリー管理クラス
    /// </summary>
    public class ProjectTreeManager : IDisposable
    {
        #region "変数"

        /// <summary>
        /// Guards Dispose(bool) so its cleanup runs at most once, whether an explicit Dispose or
        /// the finalizer comes first.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// 新規作成図面テンプレートファイルフォルダ
        /// </summary>
        private const string dirTemplate = "Template";

        /// <summary>
        /// 現在開いているワークDB
        /// </summary>
        private DBConnection _workDB = null;

        /// <summary>
        /// プロジェクトパレット
        /// </summary>
        private static UserCtrlProjectTree _projectTree = null;

        /// <summary>
        /// プロジェクトツリーを格納するパレットセット
        /// </summary>
        private static PaletteSet paletteSet;

        /// <summary>
        /// プロジェクトパレットのGUID
        /// </summary>
        private Guid PALETTESET_GUID = new Guid("ba2a34bc-bd3e-4797-82f1-4d5d16161150");

        /// <summary>
        /// パレットのドッキングを実行済みかどうか
        /// </summary>
        private bool _isAfterChangeDock = false;

        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// プロジェクトツリー管理クラス コンストラクタ
        /// </summary>
        public ProjectTreeManager()
        {
            // Every project NodeId built in this class uses Id 1; the project is told apart by
            // Name. This dictionary is local to the constructor, so what lasts from the
            // constructor is its pruning of the INI list.
            Dictionary<string, NodeId> dicProjects = new Dictionary<string, NodeId>();

            UserIO userIO = new UserIO();
            // The null check here means an absent key list leaves the constructor with nothing to
            // prune; GetProjectNameList enumerates the same call's result without this check.
            IEnumerable<string> keyList = userIO.GetKeyList("ProjectList");

            if (keyList != null)
            {
                foreach (string projName in keyList)
                {
                    // Each INI value under ProjectList is the full path of a project's work DB; an
                    // entry is kept only while that file exists.
                    if (File.Exists(userIO.GetValue("ProjectList", projName, "")))
                    {
                        dicProjects[projName] = new NodeId()
                        {
                            Id = 1,
                            Type = NodeId.NodeObjectType.Project,
                            Name = projName
                        };
                    }
                    else
                    {
                        // Entries whose DB file has vanished are deleted from the INI, so later
                        // lookups by name through GetWorkDBPath do not return a dead path.
                        userIO.DeleteKey("ProjectList", projName);
                    }
                }
            }
        }

        #endregion

        #region "デストラクタ"

        /// <summary>
        /// デストラクタ
        /// </summary>        
        ~ProjectTreeManager()
        {
            // 破棄処理（詳細後述)            
            Dispose(false);
        }

        #endregion

        #region "メソッド"

        /// <summary>
        /// 処理後の破棄メソッド
        /// </summary>
        public void Dispose()
        {
            // Explicit disposal: the work DB connection is closed, then the finalizer is
            // suppressed because nothing is left for it to do.
            SystemManager.Instance.LOGGER.Info("Dispose");
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposableインタフェースメソッド
        /// </summary>
        /// <param name="disposing">
        /// 所有しているリソースを破棄するならばtrue
        /// ファイナライザから呼んだときのようにマネージリソースに触れない場合はfalse
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // 二重に呼ばれないようにする
            if (!_isDisposed)
            {
                // ここにマネージリソースの開放処理を記述
                if (disposing)
                {
                    // Only the explicit path closes the connection; the finalizer passes false and
                    // leaves the DBConnection object to its own lifetime, as managed objects must
                    // not be touched during finalization.
                    CloseWorkDb();
                }
                // Set even when disposing is false, so a later Dispose call after finalization
                // does nothing.
                _isDisposed = true;
            }
        }

        /// <summary>
        /// プロジェクトツリーを表示する
        /// </summary>
        public void ShowProjectTree()
        {
            // Any exception while building or showing the palette is swallowed, leaving the
            // palette hidden or partly configured without a message.
            try
            {
                bool IsShowPallet = false;
                // paletteSet and _projectTree are static, so the first call from any instance
                // builds them and later calls only make the set visible again; the tree control
                // keeps the instance that created it.
                if (paletteSet == null)
                {
                    // プロジェクトツリーを格納するパレットセットの作成
                    paletteSet = new PaletteSet("プロジェクト マネージャ", PALETTESET_GUID);
                    // The palette can show its properties menu, auto-hide and close buttons and
                    // can snap; docking is allowed only on the left or right, and it starts
                    // floating until DockPaletteOnIdle docks it.
                    paletteSet.Style = PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton | PaletteSetStyles.Snappable;

                    paletteSet.MinimumSize = new System.Drawing.Size(250, 250);
                    paletteSet.Dock = DockSides.None;
                    paletteSet.DockEnabled = DockSides.Left | DockSides.Right;

                    _projectTree = new UserCtrlProjectTree(this);
                    paletteSet.Add("CONF_ProjectTree", _projectTree);

                    // The tree control reports the width it needs, which becomes both the minimum
                    // and the initial width, with an initial height of 400; DockPaletteOnIdle
                    // later lowers the minimum width to 150.
                    int width = _projectTree.GetTreeWidth();
                    paletteSet.MinimumSize = new System.Drawing.Size(width, 250);
                    paletteSet.Size = new System.Drawing.Size(width, 400);

                    // True only on the call that created the palette, so the idle handler is
                    // attached once per palette creation and not on each later show.
                    IsShowPallet = true;
                }
                paletteSet.Visible = true;

                // 表示するだけでは開始時左側にドッキングされないため、強制的にDockプロパティを設定
                if (IsShowPallet)
                {
                    // The handler removes itself only after it has docked the palette, so it keeps
                    // running on each idle tick until one finds the palette visible.
                    CadApp.Idle += new EventHandler(this.DockPaletteOnIdle);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// プロジェクトパレットを左側にドッキングする
        /// </summary>
        private void DockPaletteOnIdle(object sender, EventArgs e)
        {
            // While the palette is not visible yet, nothing happens and the handler stays
            // subscribed for the next idle tick.
            if (paletteSet != null && paletteSet.Visible)
            {
                // The flag makes the docking happen once per instance; after it is set the block
                // below unsubscribes and launches the wizard.
                if (!this._isAfterChangeDock)
                {
                    paletteSet.Dock = DockSides.Left;
                    // プロジェクトをドッキングさせた後、ウィザードを起動する
                    this._isAfterChangeDock = true;
                }
            }

            if (this._isAfterChangeDock)
            {
                // Removing with a freshly made delegate works because delegates compare equal by
                // target object and method.
                CadApp.Idle -= new EventHandler(this.DockPaletteOnIdle);
                //中には最小化が機能しないOSがあるようなので・・・
                paletteSet.MinimumSize = new System.Drawing.Size(150, 250);

                //プロジェクト図枠ウィザードを画面上に表示
                if (new UserIO().GetProjectWizardIntValue("HideWizard", 0) == 0)
                {
                    // The wizard is started by queuing command strings on the active document, the
                    // trailing space acting as Enter; this happens only while the HideWizard value
                    // is 0, which is also the default passed for a missing value.
                    Document doc = CadApp.DocumentManager.MdiActiveDocument;
                    doc.SendStringToExecute("DRAWINGRECOVERYHIDE ", false, false, false);
                    doc.SendStringToExecute("EVNETOShowProjectWizard ", false, false, false);
                }
            }
        }

        /// <summary>
        /// プロジェクトツリーを更新する
        /// </summary>
        public void InvalidateTree()
        {
            // Does nothing before ShowProjectTree has created the tree control.
            if (_projectTree != null)
            {
                // The tree is rebuilt, the control repainted and then the palette refreshed, in
                // that order.
                _projectTree.InvalidateTree();
                _projectTree.Refresh();
                PalleteSetSimple.RefreshPalette();
            }
        }

        /// <summary>
        /// プロジェクトツリーで選択されたノードを取得する
        /// </summary>
        public NodeId SelectedNode
        {
            get
            {
                // Null until the palette exists, so callers must handle a null selection.
                if (_projectTree == null)
                {
                    return null;
                }

                return _projectTree.SelectedNodeId;
            }
        }

        /// <summary>
        /// Returns an empty sequence rather than null before the palette exists; isBatch is handed
        /// to the tree control unchanged.
        /// </summary>
        public IEnumerable<NodeId> SelectedNodes(bool isBatch)
        {
            if (_projectTree == null)
            {
                return Enumerable.Empty<NodeId>();
            }

            return _projectTree.SelectedNodeIds(isBatch);
        }

        /// <summary>
        /// プロジェクトツリーで選択されたページノードを取得する
        /// </summary>
        public IEnumerable<NodeId> GetSelectedPages(bool isBatch, Func<NodeId, bool> outPage = null)
        {
            // GetPages is an iterator, so neither the selection check nor its error dialog happens
            // until the caller enumerates the result.
            IEnumerable<NodeId> items = this.SelectedNodes(isBatch);
            return this.GetPages(items, outPage);
        }

        /// <summary>
        /// 対象ターゲットまたは予外ページもすべてのページを取得する。
        /// </summary>
        /// <param name="targets"></param>
        /// <param name="outPage"></param>
        /// <returns></returns>
        public IEnumerable<NodeId> GetPages(IEnumerable<NodeId> targets, Func<NodeId, bool> outPage = null)
        {
            // Null or empty input shows an error dialog when enumeration starts and yields
            // nothing; Any() enumerates targets once before the foreach walks it again.
            if (targets == null || !targets.Any())
            {
                Message.Error("1つ以上のページを選択して下さい。");
                yield break;
            }
            foreach (NodeId item in targets)
            {
                //ページの場合
                if (item.Type == NodeId.NodeObjectType.Page)
                {
                    //このページが予外対象の場合
                    if (outPage != null)
                    {
                        // outPage does not skip pages: the first page for which it returns false
                        // ends the whole enumeration, so later pages and targets are never
                        // visited. Example: pages A, B, C with the predicate false for B yield
                        // only A.
                        if (outPage(item))
                        {
                            yield return item;
                        }
                        else
                        {
                            yield break; //戻る
                        }
                    }
                    else
                    {
                        yield return item;
                    }
                }
                else
                {
                    // A project or folder target is expanded through GetAllChildren and only its
                    // Page descendants are yielded; a folder and a page inside it both selected
                    // yield that page twice.
                    BaseNode basenode = item.GetObject();
                    IEnumerable<NodeId> childeren = basenode.GetAllChildren(); // 配下の全ノードを取得
                    foreach (NodeId childnode in childeren)
                    {
                        if (childnode.Type == NodeId.NodeObjectType.Page)
                        {
                            //このページが予外対象の場合
                            if (outPage != null)
                            {
                                if (outPage(childnode))
                                {
                                    yield return childnode;
                                }
                                else
                                {
                                    yield break; //戻る
                                }
                            }
                            else
                            {
                                yield return childnode;
                            }

                        }
                    }
                }

            }
        }

        /// <summary>
        /// 現在表示中の図面のページノードを取得する
        /// </summary>
        public PageNode CurrentPage()
        {
            // Without an active document there is no drawing to map, so the result is null.
            Document doc = CadApp.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                SystemManager.Instance.LOGGER.Fatal("カレントドキュメントがない。DWGがオープンされていない。");
                return null;
            }

            PageNode page = GetPageNode(doc);

            if (page != null)
            {
                SystemManager.Instance.LOGGER.Debug("プロジェクトをツリーに設定する");
                // Besides returning the page, this selects the page's owning project in the tree;
                // _projectTree is used without a null check, so a page found before the palette
                // exists throws here.
                _projectTree.SetSelectProjectNode(page.Id.GetParentProjectId());
            }

            SystemManager.Instance.LOGGER.Info("End");
            return page;
        }

        /// <summary>
        /// IJCad.Applicationドキュメントオブジェクトからワークファイルとパスを照合し、ページノード
        /// の内容を返却する。
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public PageNode GetPageNode(Document doc)
        {
            if (doc == null)
            {
                SystemManager.Instance.LOGGER.Debug("ドキュメントがない。");
                return null;
            }

            // A Document maps to a page through its Database; the Database overload does the work.
            return GetPageNode(doc.Database);
        }

        public PageNode GetPageNode(Database db)
        {
            if (db == null)
            {
                SystemManager.Instance.LOGGER.Debug("Invalid Database.");
                return null;
            }

            PageNode ret = null;

            try
            {
                // ドキュメントのパスからワークファイルのパスを特定する
                string dwgPath = db.Filename;
                // Drawings without a folder, such as ones never saved, cannot belong to a project
                // and are skipped.
                string dir = Path.GetDirectoryName(dwgPath);
                if (string.IsNullOrWhiteSpace(dir))
                {
                    SystemManager.Instance.LOGGER.WarnFormat("ディレクトリ名が空、処理スキップ : dir={0}", dir);
                    return null;
                }
                // FileUtility finds the work DB starting from the drawing's folder; the DB's own
                // folder is the project root that stored SavePath values are relative to.
                string workDBPath = FileUtility.SearchWorkDbPath(dir);
                string workDir = Path.GetDirectoryName(workDBPath);

                //図面がプロジェクト外にあるか、セーブできない場合
                if (!File.Exists(workDBPath))
                {
                    return null;
                }

                SystemManager.Instance.LOGGER.DebugFormat("ページのワークDBパス={0}", workDBPath);
                SystemManager.Instance.LOGGER.DebugFormat("ページのワークDBパス={0}", workDBPath);
                // カレントのワークDBを閉じて、カレントページのワークDBを開く
                if (_workDB == null || _workDB.Path != workDBPath)
                {
                    SystemManager.Instance.LOGGER.Debug("カレントのワークDBを閉じて、カレントページのワークDBを開く");
                    CloseWorkDb();
                    OpenWorkDb(workDBPath);
                }

                // DBから参照パスが同じページを探す
                string query = string.Format("SELECT NodeId FROM CONF_StylePage WHERE SavePath='{0}'",
                    dwgPath.Substring(workDir.Length + 1).Replace("'", "''"));
                // SavePath is relative to the project folder, so the drawing path is cut after
                // workDir plus one separator: workDir ...\Proj and drawing ...\Proj\A\p.dwg give
                // A\p.dwg. Single quotes are doubled to keep the SQL literal intact.
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                DataTable dt = _workDB.Execute(query);
                if (dt.Rows.Count > 0)
                {
                    SystemManager.Instance.LOGGER.Debug(dt.Rows.Count.ToString());

                    // Only the first matching row is used if several pages share a SavePath.
                    long nodeId = dt.Rows[0].Field<long>("NodeId");
                    // GetProjectTreeList lists only nodes with JogaiFlg=0, so an excluded page
                    // cannot be matched here.
                    NodeId[] nodes = GetProjectTreeList().ToArray();
                    if (nodes != null)
                    {
                        SystemManager.Instance.LOGGER.DebugFormat("探索ID={0}", nodeId);
                        // When no listed node has the id, First throws InvalidOperationException
                        // and the catch below turns it into a null result.
                        var ary = nodes.Where(nd => nd.Id == nodeId);
                        if (ary != null)
                        {
                            SystemManager.Instance.LOGGER.DebugFormat("探索NodeID={0} : {1}", ary.First().Id, ary.First().GetParentProjectId());
                            // CreateNode loads the node from _workDB; the as-cast gives null if
                            // the id is not a page.
                            ret = CreateNode(ary.First()) as PageNode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a query error or a missing node, is logged and reported
                // as null.
                SystemManager.Instance.LOGGER.Error(ex);
                return null;
            }
            SystemManager.Instance.LOGGER.Debug("End of GetPageNode");
            return ret;
        }

        /// <summary>
        /// 登録されているプロジェクトのDBパスリストを取得する（Enumerableリターン）
        /// </summary>
        /// <returns>プロジェクト名 → プロジェクトDBパスのペアリスト</returns>
        public IEnumerable<KeyValuePair<string, string>> GetProjectNameList()
        {
            // Lazy: the INI is read when enumeration starts, and entries whose DB file is missing
            // are skipped here but not deleted as the constructor does.
            UserIO userIo = new UserIO();
            IEnumerable<string> keyList = userIo.GetKeyList("ProjectList");
            foreach (string key in keyList)
            {
                string value = userIo.GetValue("ProjectList", key, "");
                if (File.Exists(value))
                {
                    yield return new KeyValuePair<string, string>(key, value);
                }
            }

        }

        /// <summary>
        /// プロジェクトツリーをリロードする
        /// </summary>
        public void ProjectTreeReload()
        {
            // Needs the palette; _projectTree is used without a null check.
            _projectTree.Reload();
        }

        /// <summary>
        /// プロジェクト一覧を取得する（Enumerableリターン）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<NodeId> GetProjectIdList()
        {
            // Each yielded project id has Id 1 and the INI key as Name, with no Parent set.
            foreach (var kvp in GetProjectNameList())
            {
                yield return new NodeId()
                {
                    Id = 1,
                    Type = NodeId.NodeObjectType.Project,
                    Name = kvp.Key
                };
            }
        }

        /// <summary>
        /// 指定されたワークDBパスに登録されているプロジェクト名のプロジェクトデータを返却する
        /// </summary>
        /// <param name="workDbPath"></param>
        /// <returns>プロジェクトノードのベースクラス</returns>
        public ProjectNode GetPathProject(string workDbPath)
        {
            // A missing DB file gives null before any tree or DB access.
            if (!File.Exists(workDbPath))
            {
                SystemManager.Instance.LOGGER.FatalFormat("ワークDBがない。{0}", workDbPath);
                return null;
            }

            // The project is found by name among top-level tree nodes (Level 0), reusing that
            // node's NodeId when it has one; this needs the palette to exist.
            string projName = ProjectUtility.GetProjectNameFromDBPath(workDbPath);
            TreeNode treeNode = _projectTree.GetAllNodes().FirstOrDefault(t => t.Level == 0 && t.Text == projName);

            NodeId nodeId = null;
            if (treeNode != null && treeNode.Tag != null)
            {
                nodeId = treeNode.Tag as NodeId;
            }

            ProjectNode ret = null;
            // A separate connection is opened just for this load and disposed on exit, so _workDB
            // is left as it was.
            using (var db = new DBConnection(workDbPath, true))
            {
                // A project missing from the tree still loads, through a bare project id with Id 1
                // and no Name.
                if (nodeId == null)
                {
                    nodeId = new NodeId()
                    {
                        Id = 1,
                        Type = NodeId.NodeObjectType.Project
                    };
                }

                try
                {
                    // CreateNode already catches load errors and keeps a partly loaded project
                    // node, so this catch only sees failures raised outside Load.
                    ret = CreateNode(nodeId, db) as ProjectNode;
                }
                catch (Exception e)
                {
                    SystemManager.Instance.LOGGER.Error(e);
                    ret = null;
                }
            }

            SystemManager.Instance.LOGGER.InfoFormat("End プロジェクト:{0}", ret == null ? "null" : ret.Name);
            return ret;
        }

        /// <summary>
        /// プロジェクトを追加する
        /// </summary>
        /// <param name="project">プロジェクト</param>
        /// <returns></returns>
        public bool AddProject(ProjectNode project)
        {
            // A non-negative Id marks a node already in a DB; new nodes start with a negative Id,
            // as CopyPage sets -1.
            if (project.Id.Id >= 0)
            {
                SystemManager.Instance.LOGGER.Fatal("既に登録済みのプロジェクト");
                return false;
            }

            // The folder comes first; OpenWorkDb(string) fails for a missing file, so DBPath must
            // exist once CreateDirectory has succeeded.
            if (!project.CreateDirectory())
            {
                SystemManager.Instance.LOGGER.Fatal("プロジェクトフォルダの作成に失敗");
                return false;
            }

            SystemManager.Instance.LOGGER.Debug("カレントのワークDBを開く");
            //カレントのワークDBを開く
            if (!OpenWorkDb(project))
            {
                SystemManager.Instance.LOGGER.Fatal("カレントのワークDBを開くのに失敗");
                // If the DB cannot be opened, the directory just created is removed through
                // InternalDelete.
                project.InternalDelete();
                return false;
            }

            bool ret = true;
            try
            {
                // The project is saved inside a transaction on the newly opened DB, and
                // DBTreeManager is told only after the commit; an exception from DBTreeManager
                // still runs the cleanup below.
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    project.Save(_workDB);

                    transaction.Commit();
                }
                DBTreeManager.Instance.AddProject(project);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                // The connection is closed before InternalDelete, so the DB file is not held open
                // while the project is removed.
                CloseWorkDb();
                project.InternalDelete();
                ret = false;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", ret);
            return ret;
        }

        /// <summary>
        /// ノードを追加する
        /// 追加後はIdが有効になるので注意。
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns></returns>
        public bool AddNode(BaseNode node, BaseNode nodeParent = null)
        {
            // Writes go to _workDB without a check, so the caller must have opened the work DB of
            // the project that will hold the node.
            NodeId id = node.Id;
            if (id.Id >= 0)
            {
                SystemManager.Instance.LOGGER.FatalFormat("既に登録済み。{0}", id.Id);
                return false;
            }

            // Projects go through AddProject; only folders and pages are accepted here.
            if (node.Id.Type != NodeId.NodeObjectType.Folder && node.Id.Type != NodeId.NodeObjectType.Page)
            {
                SystemManager.Instance.LOGGER.FatalFormat("フォルダでも、ページでもない。{0}", node.Id.Type);
                return false;
            }

            // With a parent, the node is placed after everything under it: a parent whose
            // descendants reach OrderNo 12 gives Order 13, and a parent with no children gives its
            // own Order plus 1.
            if (nodeParent != null)
            {
                node.Id.Parent = nodeParent.Id;
                node.Order = GetLastOrder(nodeParent) + 1;
            }

            bool ret = true;
            string folder = null;
            try
            {
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    // With no parent, only the node is saved, keeping the Parent and Order the
                    // caller set.
                    nodeParent?.Children.Add(node.Id);

                    node.Save(_workDB);

                    transaction.Commit();
                }

                // The folder on disk is created only after the DB commit; a page instead makes
                // DBTreeManager refresh the project node for this DB.
                if (node.Id.Type == NodeId.NodeObjectType.Folder)
                {
                    folder = (node as FolderNode).Folder;
                    if (System.String.IsNullOrEmpty(folder))
                    {
                        SystemManager.Instance.LOGGER.FatalFormat("フォルダのパス取得に失敗しました。{0}", node.Name);
                        return false;
                    }
                    Directory.CreateDirectory(folder);
                }
                else if (node.Id.Type == NodeId.NodeObjectType.Page)
                {
                    DBTreeManager.Instance.UpdateProjectNode(_workDB.Path);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is shown, the node is removed through InternalDelete and
                // the folder, if one was created, is deleted; for a page folder is still null when
                // passed on.
                Message.Error(ex);
                node.InternalDelete();
                FileUtility.DeleteFolderQuietly(folder, false);
                ret = false;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", ret);
            return ret;
        }

        /// <summary>
        /// ノードを更新する
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool UpdateNode(BaseNode node)
        {
            // Update runs in a transaction; an exception is logged and reported as false, and the
            // uncommitted transaction rolls back when disposed.
            bool ret = false;
            try
            {
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    node.Update(_workDB, false);
                    transaction.Commit();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
            return ret;
        }

        /// <summary>
        /// ページのスナップ・グリッドと印刷設定を設定する
        /// </summary>
        /// <param name="page">ページノード</param>
        public void SetSnapGrid(PageNode page)
        {
            // The page drawing is opened and made the active document; the document lock below is
            // needed to modify it from outside a command.
            Document doc = CadApp.DocumentManager.Open(page.GetDwgFullPath());
            CadApp.DocumentManager.MdiActiveDocument = doc;
            using (doc.LockDocument())
            {
                // ISAVEBAK is set to 1 only for this block, so the save below writes a backup
                // file, and the previous value is restored on dispose.
                using (new TemporarySysVar("ISAVEBAK", 1))
                {
                    using (Transaction tr = doc.TransactionManager.StartTransaction())
                    {
                        //保存時バックアップファイルを作成する
                        DwgInfoUtils.SetSnapGrid();
                        // A failed plot setup shows a message but the snap, grid and other changes
                        // are still committed and saved.
                        if (!DwgDictionaryUtils.SetPlotSetting(tr, doc.Database, page.Id.Id))
                        {
                            Message.Error("図枠の挿入に成功しましたが、印刷レイアウト設定の更新に失敗しました。\n手動でレイアウト設定を定義してください。");
                            SystemManager.Instance.LOGGER.Error("印刷設定の尺度変更に失敗");
                        }
                        tr.Commit();
                    }

                    // Saves over the same file name in the AC1032 format, keeping the drawing's
                    // security parameters.
                    doc.Database.SaveAs(doc.Name, true, DwgVersion.AC1032, doc.Database.SecurityParameters);
                }
            }
        }

        public Database GetDatabaseFromPageNode(EVNETO.Common.Page.CadDatabase db, PageNode page)
        {
            // An already open drawing for the page is used directly so the file is not read a
            // second time; each GetPageNode call may switch _workDB to that document's project.
            DocumentCollection dc = CadApp.DocumentManager;
            Database ret = new Database(false, true);
            bool alreadyOpen = false;

            foreach (Document doc in dc)
            {
                if ((GetPageNode(doc) != null) && (GetPageNode(doc).GetDwgFullPath() == page.GetDwgFullPath()))
                {
                    ret = doc.Database;
                    alreadyOpen = true;
                    break;
                }
            }

            if (!alreadyOpen)
            {
                // Otherwise the DWG is read into the caller's CadDatabase with read sharing, so
                // the returned Database belongs to cadDb and is usable only until the caller
                // disposes it.
                db.ReadDwgFile(page.GetDwgFullPath(), FileShare.Read, false, null);
                ret = db.Database;
            }
            return ret;
        }

        /// <summary>
        /// ページに図枠を挿入し、尺度を設定する
        /// </summary>
        /// <param name="page"></param>
        public void SetZuwakuAndScale(PageNode page, long pageNodeId = 0, bool isDwgImport = false)
        {
            List<string> zuwakuName = DwgDictionaryUtils.GetDwgPlotSettingNames(page.ZuwakuFullPath);

            using (EVNETO.Common.Page.CadDatabase cadDb = new EVNETO.Common.Page.CadDatabase(false))
            {
                // The Database is either an open document's or the one read into cadDb, depending
                // on whether the page is open.
                Database db = GetDatabaseFromPageNode(cadDb, page);

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    try
                    {
                        // All steps share one transaction: file info and scale dictionaries, frame
                        // insertion, the optional location update and the scaling below either
                        // commit together or abort together.
                        DwgDictionaryUtils.SaveFileInfoDictionary(tr, db);
                        DwgDictionaryUtils.SaveDrawingScaleDictionary(tr, db, page.IsDrawWithScale);

                        PageCreator.InsertZuwaku(tr, db, page.ZuwakuFullPath, page);

                        //DWGインポートの場合、全回路記号の場所を更新する
                        if (isDwgImport)
                        {
                            SetLocationToAllCircuitSymbols(tr, db, pageNodeId, page.Location);
                        }

                        double shapeRatio = 1, dimRatio = 1;

                        // Exactly one ratio takes numerator over denominator while the other stays
                        // 1: when the drawing is not at actual scale, cabinet shapes are scaled;
                        // when it is, dimensions and multileaders are scaled instead.
                        if (!DwgInfoUtils.IsActualScale(tr, db))
                        {
                            shapeRatio = page.ScaleNumerator / page.ScaleDenominator;
                        }
                        else
                        {
                            dimRatio = page.ScaleNumerator / page.ScaleDenominator;
                        }
                        Cabinet.CabinetManager.SetShapeScale(tr, db, page.Id.Id, shapeRatio);

                        // LastScaleRatio is handed over as the ratio applied before, alongside the
                        // new one.
                        DwgInfoUtils.ChangeDimScale(tr, db, dimRatio, page.LastScaleRatio);
                        DwgInfoUtils.ChangeMleaderScale(tr, db, dimRatio);
                        tr.Commit();
                    }
                    catch (SystemException e)
                    {
                        // Only SystemException is caught; the transaction is aborted, and
                        // cadDb.Save below still runs.
                        SystemManager.Instance.LOGGER.Error("印刷設定の尺度変更に失敗：{0}", e);
                        tr.Abort();
                    }
                }
                cadDb.Save();
            }
        }


        /// <summary>
        /// 全回路記号の場所を設定する
        /// </summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <param name="location">場所に設定する文字列</param>
        public void SetLocationToAllCircuitSymbols(Transaction tr, Database db, long pageNodeId, string location)
        {
            // Does nothing when the block table or model space cannot be opened.
            BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            if (blockTable == null)
            {
                return;
            }

            // Model space is opened for write because SetLocation changes the symbols inside it.
            BlockTableRecord ms = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)
                                        as BlockTableRecord;
            if (ms == null)
            {
                return;
            }

            // Each entity is tried as CircuitSymbol, then SimpleTwistSymbol, then
            // StretchCircuitSymbol; the first kind that recognises it gets the location.
            foreach (ObjectId objId in ms)
            {
                CircuitSymbol circuitSymbol = new CircuitSymbol(objId, pageNodeId);

                // When CircuitSymbol.AppLoad fails the entity is skipped, and the stretch kind is
                // only tried when SimpleTwistSymbol.AppLoad succeeded but the entity is not its
                // kind.
                if (circuitSymbol.AppLoad(tr, db))
                {
                    if (circuitSymbol.IsCircuitSymbol())
                    {
                        circuitSymbol.SetLocation(tr, db, location);
                    }
                    else
                    {
                        //2D回路記号で場所を設定できるものがあるか調べる
                        SimpleTwistSymbol simpleTwistSymbol = new SimpleTwistSymbol(objId, pageNodeId);

                        if (simpleTwistSymbol.AppLoad(tr, db))
                        {
                            if (simpleTwistSymbol.IsCircuitSymbol())
                            {
                                simpleTwistSymbol.SetLocation(tr, db, location);
                            }
                            else
                            {
                                StretchCircuitSymbol stretchCircuitSymbol = new StretchCircuitSymbol(objId, pageNodeId);
                                if (stretchCircuitSymbol.AppLoad(tr, db) && stretchCircuitSymbol.IsCircuitSymbol())
                                {
                                    stretchCircuitSymbol.SetLocation(tr, db, location);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// ノードの並び順を更新する
        /// </summary>
        /// <param name="index">新しい並び順</param>
        /// <param name="aryId">並び順を変更するノードID</param>
        /// <returns></returns>
        public bool UpdateOrder(long index, NodeId[] aryId)
        {
            // The inner overload catches its own errors, so ret turns false only when the
            // transaction or DBTreeManager throws.
            bool ret = true;
            try
            {
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    // Runs inside the transaction so the OrderNo and PageNo changes commit
                    // together before the tree's page order is refreshed.
                    ret = UpdateOrder(_workDB, index, aryId);
                    transaction.Commit();
                }

                // プロジェクトツリー更新(ページ番号、ページ数)
                DBTreeManager.Instance.UpdatePageOrder(_workDB);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                ret = false;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", ret);
            return ret;
        }

        /// <summary>
        /// Nodes get consecutive OrderNo values from index: index 5 with three nodes gives 5, 6 and
        /// 7. A node without a parent gets ParentNodeId -1, and excluded rows (JogaiFlg not 0) are
        /// not changed.
        /// </summary>
        public bool UpdateOrder(DBConnection db, long index, NodeId[] aryId)
        {
            try
            {
                foreach (NodeId nodeId in aryId)
                {
                    long parentNodeId = -1;
                    if (nodeId.Parent != null)
                    {
                        parentNodeId = nodeId.Parent.Id;
                    }
                    string query = string.Format("UPDATE CONF_ProjectTree Set OrderNo={0}, ParentNodeId={1} WHERE NodeId={2} AND JogaiFlg=0",
                        index++, parentNodeId, nodeId.Id);
                    SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                    db.Execute(query);
                }

                // Page numbers follow the new order; exceptions in this method are logged and the
                // result is true in every case.
                UpdatePageNo(db);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            return true;
        }

        public void UpdatePageNo(DBConnection db)
        {
            // 並び順を更新する
            string query = "SELECT CONF_StylePage.NodeId, PageNo, OrderNo " +
                " FROM CONF_StylePage LEFT JOIN CONF_ProjectTree ON CONF_StylePage.NodeId = CONF_ProjectTree.NodeId " +
                " WHERE JogaiFlg=0 " +
                " ORDER BY CONF_ProjectTree.OrderNo;";
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            DataTable dt = db.Execute(query);
            // Pages sorted by tree OrderNo are numbered 1 to n with no gaps: OrderNo 3, 7, 9 give
            // PageNo 1, 2, 3. Pages without a tree row get NULL JogaiFlg from the LEFT JOIN and
            // are dropped by the WHERE, and excluded pages keep their old PageNo.
            long index = 1;
            foreach (DataRow row in dt.Rows)
            {
                long nodeId = row.Field<long>("NodeId");
                query = string.Format("UPDATE CONF_StylePage SET PageNo={0} WHERE NodeId={1}", index++, nodeId);
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                db.Execute(query);
            }
        }

        /// <summary>
        /// 選択ノードの移動が可能かチェックする
        /// </summary>
        /// <param name="srcNodes">移動対象のノード</param>
        /// <param name="targetParentNode">移動先の親ノード</param>
        /// <param name="msg">メッセージ(リターン値)</param>
        /// <returns></returns>
        public bool CanMoveNode(List<NodeId> srcNodes, NodeId targetParentNode, ref string msg)
        {
            // srcNodes must be non-empty; the first node's parent and type stand for the whole
            // selection.
            NodeId parentNodeId = srcNodes[0].Parent;
            NodeId.NodeObjectType type = srcNodes[0].Type;
            NodeId.NodeObjectType targetType = targetParentNode.Type;

            //移動先と同じ場合は何もしない
            if (parentNodeId.Equals(targetParentNode))
            {
                return true;
            }

            //図面がオープンしている場合はngとする
            if (srcNodes.Where(item => item.GetObject().isOpened()).Any())
            {
                msg = "DWGファイルを全て閉じてから実行して下さい。";
                return false;
            }

            //選択ノードのパスを取得する
            Tuple<NodeId.NodeObjectType, string[]> returnVal = GetNodePathes(srcNodes);

            //移動先のファイル・フォルダ一覧を取得する
            string parentDir;
            // The target must be a folder or a project; its Folder property is the directory the
            // files or folders would move into.
            if (targetType == NodeId.NodeObjectType.Folder)
            {
                parentDir = ((targetParentNode.GetObject() as FolderNode).Folder);
            }
            else
            {
                parentDir = ((targetParentNode.GetObject() as ProjectNode).Folder);
            }

            // ファイル・フォルダが重複していなければ、移動できることにしておく
            if (returnVal.Item1 == NodeId.NodeObjectType.Page)
            {
                if (!FileUtility.CanMoveFiles(returnVal.Item2, parentDir))
                {
                    msg = "同一ファイル名があるため、ファイルを移動することができません。";
                    return false;
                }
            }
            else
            {
                if (!FileUtility.CanMoveFolders(returnVal.Item2, parentDir))
                {
                    msg = "同一フォルダ名があるため、フォルダを移動することができません。";
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 選択ノードを移動する
        /// </summary>
        /// <param name="srcNodes">移動対象のノード</param>
        /// <param name="targetParentNodeId">移動先の親ノード</param>
        /// <returns></returns>
        public bool MoveNode(List<NodeId> srcNodes, NodeId targetParentNodeId)
        {
            // MoveNode does not repeat CanMoveNode's open-drawing and name checks, so callers run
            // CanMoveNode first.
            NodeId parentNodeId = srcNodes[0].Parent;
            NodeId.NodeObjectType type = srcNodes[0].Type;
            NodeId.NodeObjectType targetType = targetParentNodeId.Type;

            //移動先と同じ場合は何もしない
            if (parentNodeId.Equals(targetParentNodeId))
            {
                return true;
            }

            //選択ノードのパスを取得する
            Tuple<NodeId.NodeObjectType, string[]> returnVal = GetNodePathes(srcNodes);

            //データベースの移動対象ノードの親ノードを書き換える
            bool ret = false;
            try
            {
                // Every node is reloaded, given the new parent and updated in one transaction, so
                // either all parents change or none do.
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    foreach (var node in srcNodes)
                    {
                        BaseNode baseNode = node.GetObject();
                        baseNode.Id.Parent = targetParentNodeId;
                        baseNode.Update(_workDB, true);
                    }
                    transaction.Commit();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            //移動先にファイル・フォルダの移動を行う。
            if (ret)
            {
                //移動先のファイル・フォルダ一覧を取得する
                string parentDir;
                if (targetType == NodeId.NodeObjectType.Folder)
                {
                    parentDir = ((targetParentNodeId.GetObject() as FolderNode).Folder);
                }
                else
                {
                    parentDir = ((targetParentNodeId.GetObject() as ProjectNode).Folder);
                }
                string movePath = Path.GetTempPath();

                if (returnVal.Item1 == NodeId.NodeObjectType.Page)
                {
                    FileUtility.MoveFilesAtomically(returnVal.Item2, parentDir, movePath);
                }
                else
                {
                    FileUtility.MoveFoldersAtomically(returnVal.Item2, parentDir, movePath);
                }
            }

            return ret;
        }

        /// <summary>
        /// ノードを削除する
        /// </summary>
        /// <param name="aryNode">ノードId</param>
        /// <returns>処理したノード数（失敗時は0）</returns>
        public int DeleteNode(List<NodeId> aryNode)
        {
            // The project callback is used only when a single project node is passed; folders and
            // pages go through the common DB and file path.
            Func<ProjectNode, int> func = delegate (ProjectNode project)
            {
                return project.InternalDelete() ? 1 : 0;
            };

            return InternalRemoveNode(aryNode, true, func);
        }

        /// <summary>
        /// ノードを除外する
        /// </summary>
        /// <param name="aryNode">ノードId</param>
        /// <returns>処理したノード数（失敗時は0）</returns>
        public int RemoveNode(List<NodeId> aryNode)
        {
            // Same flow as DeleteNode, but pages are moved into the project's excluded folder
            // instead of being deleted, and a lone project goes through InternalRemove.
            Func<ProjectNode, int> func = delegate (ProjectNode project)
            {
                return project.InternalRemove() ? 1 : 0;
            };

            return InternalRemoveNode(aryNode, false, func);
        }

        /// <summary>
        /// ページをコピーする
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aryNodeId"></param>
        /// <param name="nodeList"></param>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        public bool CopyPages(NodeId parent, List<NodeId> aryNodeId, List<NodeId> nodeList, string dbPath)
        {
            bool ret = false;
            List<string> aryCreateFile = new List<string>();
            try
            {
                // One transaction on the destination connection covers every page; any failure
                // throws out of the using, nothing commits, and the catch deletes the files listed
                // in aryCreateFile.
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    NodeId parentProjectId = parent.GetParentProjectId();
                    foreach (NodeId id in aryNodeId)
                    {
                        // _workDB is swapped to the source DB so CreateNode reads the page from
                        // dbPath; the finally disposes that connection and restores the
                        // destination before CopyPage runs, so the order of these steps matters.
                        DBConnection db = _workDB;
                        PageNode page;

                        // コピー先のプロジェクトの取得
                        BaseNode parentproject = parent.GetObject().Id.GetParentProjectId().GetObject();
                        string copyDwgPath = "";
                        try
                        {
                            _workDB = new DBConnection();
                            _workDB.Connect(dbPath, true);
                            // コピー元のDBからページを取得する
                            page = CreateNode(id) as PageNode;


                            if (page == null)
                            {
                                SystemManager.Instance.LOGGER.FatalFormat("コピー元のページが取得できない。{0}", id.Id);
                                // continue inside the try still runs the finally, so _workDB is
                                // restored for skipped pages too.
                                continue;
                            }

                            //除外された場合、コピーで貼り付けない
                            if (page.JogaiFlg) continue;

                            copyDwgPath = page.GetDwgFullPath();

                            // Copying into a different project clones the page and applies the
                            // destination project's default node data.
                            if (!parentProjectId.Equals(id.GetParentProjectId()))
                            {
                                page = new PageNode(page);
                                NodeCreator.CopyDefaultNode(parentproject, page);
                            }
                        }
                        catch
                        {
                            SystemManager.Instance.LOGGER.Error("DWG_PageSymbol/DWG_WireElement/DWG_SenbanSymbol格納エラー");
                            throw;
                        }
                        finally
                        {
                            _workDB.Dispose();
                            _workDB = db;
                        }

                        // ページのコピー
                        PageNode newPage = CopyPage(_workDB, parent, ref aryCreateFile, page, copyDwgPath);
                        if (newPage == null)
                        {
                            SystemManager.Instance.LOGGER.ErrorFormat("ノードのコピーに失敗した。");
                            throw new InvalidOperationException("ノードのコピーに失敗しました。");
                        }

                        // nodeList receives the new page ids in the order pages were copied.
                        nodeList.Add(newPage.Id);
                    }

                    transaction.Commit();
                }

                ret = true;
            }
            catch (Exception ex)
            {
                // Only created files are removed here; the DB changes roll back because the
                // transaction was disposed without a commit.
                SystemManager.Instance.LOGGER.ErrorFormat("処理に失敗したので、作成ファイルを削除する。");
                // コピーに失敗したので、作成したファイルを削除する
                foreach (var item in aryCreateFile)
                {
                    if (File.Exists(item))
                    {
                        File.Delete(item);
                    }
                }

                Common.Interaction.Message.Error(ex.Message);
            }
            finally
            {
                SystemManager.Instance.LOGGER.InfoFormat("End {0}", ret);
            }
            return ret;
        }

        /// <summary>
        /// ページのコピーを行う
        /// </summary>
        /// <param name="db"></param>
        /// <param name="parent"></param>
        /// <param name="aryCreateFile"></param>
        /// <param name="fromPage"></param>
        /// <param name="copyDwgPath"></param>
        /// <returns></returns>
        private PageNode CopyPage(DBConnection db, NodeId parent, ref List<string> aryCreateFile, PageNode fromPage, string copyDwgPath)
        {
            SystemManager.Instance.LOGGER.Info("Start");

            // コピー先ページのデータを作成する
            PageNode page = new PageNode(fromPage);
            // Id -1 marks the copy as unsaved so InternalCopy stores it as a new node under
            // parent.
            page.Id.Id = -1;
            page.Id.Parent = parent;

            // 親フォルダ内で名前の重複をチェックし、重複していればリネームする
            string newName = CreateUniqNameInFolder(parent, fromPage.Name);
            // Null means the name check failed, which makes CopyPages abort the whole copy.
            if (newName == null)
            {
                return null;
            }

            page.Name = newName;

            try
            {
                string newDwgPath = page.GetDwgFullPath();
                // The path is recorded before copying so even a partly written file is removed by
                // the caller on failure.
                aryCreateFile.Add(newDwgPath); // 失敗したときに削除するファイル一覧

                // ファイルをコピーする
                page.InternalCopy(db, copyDwgPath);

                // コピーしたページ図面のオブジェクトをDBに保存する
                using (CadDatabase cadDb = new CadDatabase(false))
                {
                    // The copied drawing is read and all its objects are stored in the page object
                    // tables under the new page id, through the same connection db.
                    cadDb.ReadDwgFile(newDwgPath, FileOpenMode.OpenForReadAndAllShare, true, "");

                    PageObjectDBManager objectDBManager = new PageObjectDBManager(db.Path);

                    //ページ図DBの図面オブジェクトを全格納する
                    objectDBManager.SaveAll(cadDb.Database, page.Id.Id, db);
                }
            }
            catch (Exception ex)
            {
                // Any failure gives null, which CopyPages turns into an exception that aborts the
                // whole batch.
                SystemManager.Instance.LOGGER.Error(ex);
                page = null;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", page == null ? "null" : page.Id.Id.ToString());
            return page;
        }

        /// <summary>
        /// プロジェクトを開く
        /// </summary>
        /// <param name="openDBPath"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public NodeId OpenProject(string openDBPath, out string errorMsg)
        {
            string workDBPath = openDBPath;
            errorMsg = string.Empty;

            // DBの存在チェック
            if (!File.Exists(workDBPath))
            {
                SystemManager.Instance.LOGGER.FatalFormat("ファイルが見つからない。{0}", workDBPath);
                errorMsg = string.Format("ファイルが見つからない。{0}", workDBPath);
                return null;
            }
            // ファイルのフォルダ部分を取得
            string projectFolder = Path.GetDirectoryName(workDBPath);

            // プロジェクトの情報を取得する
            string[] aryDir = projectFolder.Split('\\');
            // The project name is the last folder name, split on backslashes only.
            string projName = aryDir.Last(); // 最後のフォルダ名 = プロジェクト名
            NodeId nodeId = new NodeId() { Id = 1, Type = NodeId.NodeObjectType.Project, Name = projName };

            UserIO userIo;

            try
            {
                using (DBConnection connector = new DBConnection(workDBPath, false))
                {
                    // Rows with Kind=0 are counted when their name occurs inside the folder name:
                    // folder Plant(2) with a row Plant counts 1 and passes, while rows Plant and
                    // Pla count 2 and fail. No match is accepted as well.
                    string query = string.Format("SELECT NodeName, NodeId FROM CONF_ProjectTree WHERE Kind=0");
                    SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                    DataTable dt = connector.Execute(query);

                    int count = 0;

                    foreach (DataRow row in dt.Rows)
                    {
                        // 同じ名前のidを探す
                        string nodeName = row[0].ToString();

                        //末尾に"(2)"等が追加される場合に対応
                        if (projName.Contains(nodeName))
                        {
                            count++;
                        }
                    }

                    if (count > 1)
                    {
                        // The message reports the total number of Kind=0 rows, not the number that
                        // matched.
                        SystemManager.Instance.LOGGER.FatalFormat("プロジェクト情報が複数ある。{0}個", dt.Rows.Count);
                        errorMsg = string.Format("プロジェクト情報が複数ある。{0}個", dt.Rows.Count);
                        return null;
                    }
                }

                //ワークファイル名を常に正しい状態に修正する
                var dbFileName = Path.GetFileNameWithoutExtension(workDBPath);
                var correctDbFileName = "EVNETO_" + projName;
                // The DB file is renamed to EVNETO_<project name> with its extension kept; for
                // example, folder Plant with old.sqlite3 becomes EVNETO_Plant.sqlite3. The
                // comparison ignores case, so a difference only in case is not renamed.
                if (string.Compare(correctDbFileName, dbFileName, true) != 0)
                {
                    var correctDbPath = System.IO.Path.Combine(projectFolder, correctDbFileName + System.IO.Path.GetExtension(workDBPath));
                    System.IO.File.Move(workDBPath, correctDbPath);
                    workDBPath = correctDbPath;
                }

            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                errorMsg = ex.ToString();
                return null;
            }

            //プロジェクト情報をINIファイルに登録する
            userIo = new UserIO();

            // A name already in the INI is handled below: the same DB path is refused as a
            // duplicate, while a different path makes the user pick a new name and the project
            // folder is moved.
            string[] keys = userIo.GetKeyList("ProjectList").ToArray();
            if (keys.Contains(projName))
            {
                // 登録済みだった場合は、プロジェクトフォルダ名・ワークDB名・INIファイルの名前を変更する
                string workDbPath = ProjectUtility.GetProjectDBPath(projName);
                if (workDBPath != workDbPath)
                {
                    try
                    {
                        // The suggested name comes from CreateUniqProjectName, which adds the copy
                        // suffix until no registered project has it.
                        var newNameCandidate = CreateUniqProjectName(projName);

                        var copyPaths = (aryDir.Clone() as string[]).ToList();
                        copyPaths.RemoveAt(copyPaths.IndexOf(copyPaths.Last())); // 末尾のフォルダ名を除く

                        using (var input = new InputBox())
                        {
                            input.Text = "プロジェクト名入力";
                            input.Label = "重複しないプロジェクト名を入力:";
                            input.InputText = newNameCandidate;

                            // リネーム先のフォルダ名のチェック
                            input.FormClosing += (sender2, e2) =>
                            {
                                // The dialog stays open on OK while the name is already registered
                                // or the target folder exists or cannot take the move, because
                                // setting Cancel stops the form from closing.
                                if (input.DialogResult == DialogResult.OK)
                                {
                                    if (keys.Contains(input.InputText))
                                    {
                                        MessageBox.Show("同じ名前のプロジェクトが登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        e2.Cancel = true;
                                        return;
                                    }

                                    var newProjectDir = string.Join("\\", copyPaths) 
                                                        + string.Format("\\{0}", input.InputText);

                                    var dir = Path.GetDirectoryName(workDBPath);
                                    if (!FileUtility.CanMoveFolders(new[] { dir }, newProjectDir)
                                        || System.IO.Directory.Exists(newProjectDir))
                                    {
                                        MessageBox.Show("同じ名前のフォルダが存在します。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        e2.Cancel = true;
                                        return;
                                    }
                                }
                            };

                            // Cancelling the dialog ends the open with null before anything is
                            // copied or registered.
                            if (input.ShowDialog(_projectTree) == DialogResult.OK)
                            {
                                //ユーザー操作でデータフォルダ名を変更
                                newNameCandidate = input.InputText;
                            }
                            else
                            {
                                return null;
                            }
                        }

                        // Checked again after the dialog, so a blank name or one registered as a
                        // key is refused.
                        if (string.IsNullOrWhiteSpace(newNameCandidate) || keys.Contains(newNameCandidate))
                        {
                            SystemManager.Instance.LOGGER.FatalFormat("INIファイルのキーが重複している。{0}", projName);
                            errorMsg = string.Format("INIファイルのキーが重複している。{0}", projName);

                            return null;
                        }

                        // 使われているワークファイル名の修正
                        var dbFileName = Path.GetFileName(workDBPath);

                        // 新しいフォルダにコピーして、名称修正、元フォルダの削除を行う
                        copyPaths.Add(newNameCandidate);
                        var newPath = string.Join("\\", copyPaths);
                        var newDbPath = System.IO.Path.Combine(newPath, dbFileName);

                        // projName and the returned id take the new name before copying, so the
                        // UPDATE and INI registration below use it.
                        projName = newNameCandidate;
                        nodeId.Name = newNameCandidate;

                        // The folder is copied to a sibling with the new name, the DB renamed to
                        // EVNETO_<new name>.sqlite3, and only then is the old folder deleted; a
                        // failed copy leaves the original untouched.
                        if (FileUtility.CopyDirectory(projectFolder, newPath))
                        {
                            var correctDbFileName = "EVNETO_" + newNameCandidate + ".sqlite3";
                            var correctDbPath = System.IO.Path.Combine(newPath, correctDbFileName);
                            System.IO.File.Move(newDbPath, correctDbPath);
                            workDBPath = correctDbPath;

                            //元のフォルダを削除する
                            FileUtility.DeleteFolderQuietly(projectFolder, true);
                        }
                        else
                        {
                            errorMsg = "リネーム処理失敗";
                            return null;
                        }

                    }
                    catch (Exception ex)
                    {
                        SystemManager.Instance.LOGGER.Error(ex);
                        errorMsg = ex.ToString();
                        return null;
                    }
                }
                else
                {
                    SystemManager.Instance.LOGGER.FatalFormat("INIファイルのキーが重複している。{0}", projName);
                    errorMsg = string.Format("INIファイルのキーが重複している。{0}", projName);
                    return null;
                }
            }

            // Every Kind=0 row's NodeName is set to the final project name, quotes doubled for the
            // SQL literal.
            using (DBConnection connector = new DBConnection(workDBPath, true))
            {
                string query = string.Format("UPDATE CONF_ProjectTree SET NodeName='{0}' WHERE Kind=0", projName.Replace("'", "''"));
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                connector.Execute(query);
            }

            // The project is registered in the INI under its final name and path, then added to
            // DBTreeManager.
            userIo.SetValue("ProjectList", projName, workDBPath);

            DBTreeManager.Instance.AddProject(projName, workDBPath);

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", nodeId.Id);
            return nodeId;
        }

        /// <summary>
        /// プロジェクト内にページ図面が存在するかどうか
        /// </summary>
        /// <returns></returns>
        public static bool HasPageInProject()
        {
            // False when the manager, the open work DB or any page is missing, or when the lookup
            // throws.
            try
            {
                if (SystemManager.Instance == null || SystemManager.Instance.ProjectTreeManager == null)
                    return false;
                if (SystemManager.Instance.ProjectTreeManager.CurrentWorkDB == null)
                    return false;

                // The list also holds the project and folder ids, hence the filter on Page.
                if (SystemManager.Instance.ProjectTreeManager.GetPageNodeIdsFromCurrentWorkDB().Where(n => n.Type == NodeId.NodeObjectType.Page).Count() == 0)
                    return false;

                return true;
            }
            catch
            {
                SystemManager.Instance.LOGGER.InfoFormat("プロジェクト内にページ図面が存在しない。{0}",
                    SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);
                return false;
            }
        }

        /// <summary>
        /// 現在開いているワークDB
        /// </summary>
        public DBConnection CurrentWorkDB
        {
            get { return _workDB; }
        }

        /// <summary>
        /// 一時DBのPath
        /// </summary>
        public string CurrentTemporaryDBPath
        {
            // Needs an open work DB; _workDB is used without a null check.
            get { return ProjectNode.GetTemporaryDBPath(_workDB.Path); }
        }

        /// <summary>
        /// IDよりノードオブジェクトを返却する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BaseNode GetObject(NodeId id)
        {
            //このメソッドはCreateNode()に使用が限定されるようにする
            //部品図処理とプロジェクト指定図面が連動するメソッドに対しては
            //別のメソッドであるべきである。
            if (_workDB == null)
            {
                // With no DB open, the DB of the node's project is opened; a project id always
                // switches to its own DB, while other nodes use whatever DB is already open.
                NodeId projId = id.GetParentProjectId();
                if (!OpenWorkDb(projId))
                {
                    return null;
                }
            }

            if (id.Type == NodeId.NodeObjectType.Project)
            {
                if (!OpenWorkDb(id))
                {
                    return null;
                }
            }

            return CreateNode(id);
        }

        /// <summary>
        /// A null project gives false instead of throwing.
        /// </summary>
        public bool OpenWorkDb(ProjectNode project)
        {
            if (project == null)
            {
                return false;
            }
            return OpenWorkDb(project.DBPath);
        }

        /// <summary>
        /// 指定されたプロジェクトのワークDBをオープンする。
        /// </summary>
        /// <param name="projectId">プロジェクトノードID</param>
        /// <returns></returns>
        public bool OpenWorkDb(NodeId projectId)
        {
            // Non-project ids give false; the path comes from the INI by project name and an exact
            // path match skips reopening.
            if (projectId.Type != NodeId.NodeObjectType.Project)
            {
                return false;
            }

            string dbPath = GetWorkDBPath(projectId);
            if (_workDB != null && dbPath == _workDB.Path)
            {
                // 既に同じDBを開いている場合は何もしない
                return true;
            }
            return OpenWorkDb(dbPath);
        }

        /// <summary>
        /// 指定されたパスのワークDBをオープンする。
        /// 別のワークDBを開いている場合は閉じてから開く。
        /// </summary>
        /// <param name="dbPath">開きたいDBパス</param>
        /// <returns></returns>
        public bool OpenWorkDb(string dbPath)
        {
            // A missing file leaves the currently open DB as it is and reports false.
            if (!System.IO.File.Exists(dbPath))
            {
                SystemManager.Instance.LOGGER.FatalFormat("ファイルが無い。{0}", dbPath);
                return false;
            }

            // The comparison ignores case, so the same file written with different casing does not
            // reopen the DB.
            if (_workDB != null && String.Compare(_workDB.Path, dbPath, true) == 0)
            {
                // 既に開いていたら何もしないで終了
                return true;
            }

            // 閉じる前に何かバックグラウンド処理をしないといけない場合はここで処理コードを記述すること
            CloseWorkDb();

            // DBを開く
            _workDB = new DBConnection(dbPath, true);
            // At most one work DB is held; the previous one was closed just above.
            SystemManager.Instance.LOGGER.InfoFormat("ワークDBを開いた。{0}", dbPath);
            return true;
        }

        /// <summary>
        /// 現在オープンしているワークファイルをクローズする
        /// </summary>
        public void CloseWorkDb()
        {
            // Safe to call repeatedly; the field is cleared so later checks see no open DB.
            if (_workDB != null)
            {
                _workDB.Dispose();
                _workDB = null;
            }
        }

        /// <summary>
        /// 新規図面のテンプレートフォルダのパスを取得する
        /// </summary>
        /// <returns></returns>
        public String GetTemplateDir()
        {
            // Templates for new drawings live in the Template folder under the application folder.
            return Path.Combine(SystemManager.Instance.AppDir, dirTemplate);
        }

        /// <summary>
        /// 指定されたプロジェクトIDのワークDBパスを取得する
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public String GetWorkDBPath(NodeId projectId)
        {
            // The project is looked up by Name only; its Id plays no part.
            return GetWorkDBPath(projectId.Name);
        }

        /// <summary>
        /// 指定されたプロジェクト名のワークDBパスを取得する
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        public String GetWorkDBPath(String projectName)
        {
            // An unregistered name gives an empty string, which OpenWorkDb rejects because no such
            // file exists.
            UserIO userInfo = new UserIO();
            return userInfo.GetValue("ProjectList", projectName, "");
        }

        /// <summary>
        /// プロジェクトツリーのノード情報を取得する
        /// </summary>
        /// <returns></returns>
        public IEnumerable<NodeId> GetProjectTreeList()
        {
            // An iterator: the query runs on first enumeration against whatever _workDB is then; a
            // null DB or a query error is logged and yields nothing.
            DataTable dt = null;
            try
            {
                string query = "SELECT NodeId, Kind, NodeName, ParentNodeId, OrderNo" +
                             " FROM CONF_ProjectTree WHERE JogaiFlg=0 ORDER BY OrderNo";
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                dt = _workDB.Execute(query);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                List<NodeId> aryNodeId = new List<NodeId>();

                foreach (DataRow row in dt.Rows)
                {
                    // Kind is stored as an integer and cast to the node type; Parent starts as a
                    // placeholder carrying only the parent's Id.
                    aryNodeId.Add(new NodeId()
                    {
                        Id = row.Field<long>("NodeId"),
                        Type = (NodeId.NodeObjectType)row.Field<long>("Kind"),
                        Name = row.Field<string>("NodeName"),
                        Parent = new NodeId() { Id = row.Field<long>("ParentNodeId") }
                    });
                }

                SystemManager.Instance.LOGGER.DebugFormat("取得したオブジェクト数={0}", aryNodeId.Count);

                // Each placeholder parent is replaced by the matching instance from this list so
                // parent chains can be walked; nodes whose parent is not in the list, such as the
                // root or one under an excluded node, keep the placeholder.
                foreach (NodeId nodeId in aryNodeId)
                {
                    // NodeIdの親ノードのインスタンスは、別のインスタンスである。
                    // なので親ノード指定をNodeIdのスタティック等比較条件で比較すると
                    // みつからない。また、同じIDのノードの場合全く別のインスタンスを
                    // 参照している。
                    NodeId parent = aryNodeId.Find(parent => parent.Id == nodeId.Parent.Id);
                    if (parent != null)
                    {
                        nodeId.Parent = parent;
                    }

                    yield return nodeId;
                }
            }
        }

        /// <summary>
        /// 選択されたノードのワークファイルをオープンする。
        /// </summary>
        /// <param name="node"></param>
        public void InternalSelectedNodeEvent(TreeNode node)
        {
            if (node != null)
            {
                // A tree node without a NodeId closes the work DB so no project stays open.
                NodeId id = node.Tag as NodeId;
                //プロジェクト直下の空フォルダを選択した時
                if (id == null)
                {
                    SystemManager.Instance.LOGGER.DebugFormat("ワークDBを閉じる。ツリーノード[{0}]", node.Name);
                    CloseWorkDb();
                    return;
                }

                // 現在開いているワークファイルのプロジェクトIDを取得
                NodeId current = null;
                // The current project is taken from the tree's selected node, not from _workDB.
                if (this.SelectedNode != null)
                {
                    current = this.SelectedNode.GetParentProjectId();
                }

                // 現在開いているワークファイルのプロジェクトが変更された場合は、新規プロジェクトのワークファイルを開く
                NodeId newProject = id.GetParentProjectId();
                // A different project reopens the DB for it; the same project reopens its DB only
                // when it had been closed.
                if (!newProject.Equals(current))
                {
                    SystemManager.Instance.LOGGER.DebugFormat("ワークDBの変更。[{0}]→[{1}]",
                        (current == null) ? "null" : current.Name, newProject.Name);
                    CloseWorkDb();
                    OpenWorkDb(GetWorkDBPath(newProject));
                }
                else if (_workDB == null)
                {
                    // プロジェクトが変更されていない場合でも、前回DBを閉じてた場合はDBを開く
                    OpenWorkDb(GetWorkDBPath(current));
                }

                //管理画面、整合性パレットのチェック項目作成処理.
                if (EVNETO.Command.CmdCheckConsistency.check != null && EVNETO.Command.CmdCheckConsistency.palette != null && EVNETO.Command.CmdCheckConsistency.palette.Visible)
                {
                    // The consistency grid is rebuilt only while the consistency palette exists
                    // and is visible.
                    EVNETO.Command.CmdCheckConsistency.check.setGridCheckData();
                }

                //整合性チェックのボタン状態を更新する
                try
                {
                    // Errors while updating the consistency buttons are logged at debug level and
                    // otherwise ignored.
                    if (EVNETO.Command.CmdCheckConsistency.check != null)
                    {
                        EVNETO.Command.CmdCheckConsistency.check.changeButtonStatus();
                    }
                }
                catch
                {
                    //このタイミングで整合性チェックパレットが表示されていない時がある
                    SystemManager.Instance.LOGGER.Debug("整合性パレットが表示されていないとき");
                }
            }
            else
            {
                // Losing the selection closes the work DB.
                SystemManager.Instance.LOGGER.Debug("ノードがnullになっている");
                CloseWorkDb();
            }
        }

        /// <summary>
        /// 指定された親ノードの直下に、指定した種類・名前のノードが存在するか
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="parentNodeId"></param>
        /// <returns></returns>
        public bool IsContainNodeName(NodeId.NodeObjectType type, string name, long parentNodeId)
        {
            try
            {
                // With no DB open the answer is false; quotes in the name are doubled, excluded
                // nodes are ignored and query errors also give false.
                if (_workDB != null)
                {
                    string query = string.Format("SELECT NodeId FROM CONF_ProjectTree WHERE Kind={0} AND NodeName='{1}' AND ParentNodeId='{2}' AND JogaiFlg=0"
                                 , (int)type, name?.Replace("'", "''"), parentNodeId);
                    SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                    if (_workDB.Execute(query).Rows.Count > 0)
                    {
                        SystemManager.Instance.LOGGER.Info("End true");
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            SystemManager.Instance.LOGGER.Info("End false");
            return false;
        }

        /// <summary>
        /// 指定したIDノードの直下に指定したNodeNameが存在するか
        /// </summary>
        /// <param name="parent">親ノードのID</param>
        /// <param name="nodeName">検索したいNodeName</param>
        /// <returns>存在したらtrue,そうでなかったらfalse</returns>
        public bool IsContainChildNode(NodeId parent, string nodeName)
        {
            // Checks the parent's loaded Children with an ordinal, case-sensitive name comparison.
            return parent.GetObject().Children.Where(item => item.Name.Equals(nodeName)).Any();
        }

        /// <summary>
        /// 指定したIDノードの直下に指定したNodeNameが存在するか
        /// </summary>
        /// <param name="parent">親ノードのID</param>
        /// <param name="nodeName">検索したいNodeName</param>
        /// <param name="nodeObjectType">検索したいNodeObjectType</param>
        /// <returns>存在したらtrue,そうでなかったらfalse</returns>
        public bool IsContainChildNode(NodeId parent, string nodeName, NodeId.NodeObjectType nodeObjectType)
        {
            return parent.GetObject().Children.Where(item => item.Name.Equals(nodeName) && item.Type == nodeObjectType).Any();
        }

        /// <summary>
        /// 指定されたプロジェクトが存在するかチェックする
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsContainProject(string name)
        {
            UserIO userInfo = new UserIO();
            // Exact match against the INI keys, including case.
            return userInfo.GetKeyList("ProjectList").ToArray().Contains(name);
        }

        /// <summary>
        /// ノードの名前を変更する
        /// </summary>
        /// <param name="nodeId">ノードID</param>
        /// <param name="newName">新しい名前</param>
        /// <returns>成功:true、失敗 false</returns>
        public bool EditNodeName(NodeId nodeId, string newName)
        {
            SystemManager.Instance.LOGGER.InfoFormat("Start NodeId={0}:name={1}", nodeId.Id, newName);

            // Project renames call UpdateName without a transaction, while folder and page renames
            // run in one; on success the shared tree is reset.
            BaseNode node = this.CreateNode(nodeId);
            bool ret = false;

            try
            {
                //プロジェクトノードの場合
                if (node.Id.Type == NodeId.NodeObjectType.Project)
                {
                    node.UpdateName(_workDB, newName);
                }
                else
                {
                    using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                    {
                        node.UpdateName(_workDB, newName);
                        transaction.Commit();
                    }
                }

                ret = true;
                DBTreeManager.Instance.ResetTree();
            }
            catch (Exception ex)
            {
                Message.Error(ex);
            }

            SystemManager.Instance.LOGGER.InfoFormat("END {0}", ret);
            return ret;
        }

        /// <summary>
        /// ノードの名前から、ノードを取得する
        /// </summary>
        /// <param name="type">ノードの種類</param>
        /// <param name="name">ノード名</param>
        /// <param name="path">親フォルダからのパス</param>
        /// <param name="hasParentName">パスで検索するかどうか</param>
        /// <returns>成功:ノード、失敗 null</returns>
        public BaseNode GetNodeFromName(NodeId.NodeObjectType type, string name, string path = "", bool hasParentName = true)
        {
            SystemManager.Instance.LOGGER.InfoFormat("Start type={0}:name={1}", type, name);

            BaseNode ret = null;

            try
            {
                // A single row whose NodeName equals path wins, path form when hasParentName is
                // true; otherwise a single row equal to name. Zero or several matches give null,
                // as does a node type with no table, whose null table throws into the catch.
                DataTable dataTable = GetExistDataTable(type, hasParentName);
                var search = dataTable.AsEnumerable().Where(row => row["NodeName"].ToString() == path);

                if (search.Count() == 1)
                {
                    long nodeId = search.First().Field<long>("NodeId");
                    // The id is resolved through the open work DB before loading the node object.
                    ret = WorkDbTool.GetNodeId(_workDB, nodeId).GetObject();
                }
                else
                {
                    search = dataTable.AsEnumerable().Where(row => row["NodeName"].ToString() == name);

                    if(search.Count() == 1)
                    {
                        long nodeId = search.First().Field<long>("NodeId");
                        ret = WorkDbTool.GetNodeId(_workDB, nodeId).GetObject();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                ret = null;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", (ret == null) ? "null" : ret.Id.Id.ToString());
            return ret;
        }

        /// <summary>
        /// 最終ページ番号を取得する
        /// </summary>
        /// <returns></returns>
        public int GetLastPageNumber()
        {
            int pageNumber = 0;
            try
            {
                // COALESCE gives 0 for a project with no pages; the Int64 result is unboxed and
                // then narrowed to Int32.
                string query = "SELECT COALESCE(MAX(PageNo),0) FROM CONF_StylePage";
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                pageNumber = (Int32)(Int64)_workDB.ExecuteScaler(query);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", pageNumber);
            return pageNumber;
        }

        #endregion

        #region "private メソッド"

        /// <summary>
        /// ノードデータから、オブジェクトを作成する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private BaseNode CreateNode(NodeId id, DBConnection db = null)
        {
            SystemManager.Instance.LOGGER.InfoFormat("Start NodeID={0}", id.Id);
            BaseNode ret = null;

            // Without an explicit DB the node loads from the shared _workDB.
            if (db == null)
            {
                db = _workDB;
            }

            // Types other than Project, Folder and Page give null without touching the DB.
            switch (id.Type)
            {
                case NodeId.NodeObjectType.Project:
                    ret = new ProjectNode();
                    break;
                case NodeId.NodeObjectType.Folder:
                    ret = new FolderNode();
                    break;
                case NodeId.NodeObjectType.Page:
                    ret = new PageNode();
                    break;
            }

            if (ret != null)
            {
                ret.Id = id;
                try
                {
                    ret.Load(db);
                }
                catch (Exception ex)
                {
                    SystemManager.Instance.LOGGER.Error(ex);
                    // A failed load discards folders and pages, but a project node is returned
                    // even if only partly loaded.
                    if (ret.Id.Type != NodeId.NodeObjectType.Project)
                    {
                        ret = null;
                    }
                }
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", ret == null ? "null" : ret.Id.Id.ToString());
            return ret;
        }

        /// <summary>
        /// ノード削除・ノード除外処理
        /// </summary>
        /// <param name="aryNode"></param>
        /// <param name="isDelete"></param>
        /// <param name="funcProject"></param>
        /// <returns></returns>
        private int InternalRemoveNode(List<NodeId> aryNode, bool isDelete, Func<ProjectNode, int> funcProject)
        {
            SystemManager.Instance.LOGGER.InfoFormat("Start 削除対象={0}個:削除={1}", aryNode.Count, isDelete);

            // An empty list does nothing and reports 0.
            if (aryNode.Count <= 0)
            {
                return 0;
            }
            // A single project is handled whole: its DB is closed before the callback deletes or
            // removes it, and the callback's 1 or 0 is the result.
            if (aryNode.Count == 1)
            {
                NodeId node = aryNode.First();
                if (node.Type == NodeId.NodeObjectType.Project)
                {
                    SystemManager.Instance.LOGGER.Debug("プロジェクト削除");

                    // プロジェクト削除の場合
                    ProjectNode project = CreateNode(node) as ProjectNode;

                    // ワークファイルを閉じる
                    CloseWorkDb();

                    return funcProject(project);
                }
            }
            int delete = 0;
            SystemManager.Instance.LOGGER.Debug("フォルダ、ページ削除");

            // DBTreeManager is notified before the change, and AfterUpdateDB below is called only
            // when something was deleted.
            DBTreeManager.Instance.BeforeUpdateDB(_workDB);

            Tuple<NodeId.NodeObjectType, string[]> returnVal = GetNodePathes(aryNode);

            try
            {
                // Mixed node types make GetNodePathes return null, so nothing is touched and 0 is
                // returned without a message.
                if ((returnVal != null) && (returnVal.Item2.Length > 0))
                {
                    using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                    {
                        // データベースのノード削除
                        delete = DeleteNodeDB(aryNode, isDelete);

                        // ファイル＆フォルダを削除する
                        if (isDelete)
                        {
                            // DeleteAtomically returns true in every case; a failed file deletion
                            // surfaces as an exception that reaches the catch with the transaction
                            // uncommitted.
                            if (!DeleteAtomically(returnVal))
                            {
                                throw new Exception("ファイル削除に失敗しました。");
                            }
                        }
                        else
                        {
                            //除外フォルダがなければ作成
                            //除外では、フォルダの除外は出来ないという処理になっている
                            ProjectNode project = (aryNode[0].GetParentProjectId().GetObject() as ProjectNode);
                            // Excluded files are named id.name.removed, e.g. node 12 named P1
                            // becomes 12.P1.removed; GetImportSrcPage parses that id back.
                            var removeTargetNodeNames = aryNode.Select(item => string.Format("{0}.{1}{2}", item.Id, item.Name, ".removed")).ToArray();
                            var removeFolder = project.RemovedNodeFolder;
                            if (!System.IO.Directory.Exists(removeFolder))
                            {
                                //除外フォルダを作成する
                                System.IO.Directory.CreateDirectory(removeFolder);
                            }

                            // RemoveAtomically throws for folders, so excluding folders ends in
                            // the catch with 0.
                            if (!RemoveAtomically(returnVal, removeTargetNodeNames, project.RemovedNodeFolder))
                            {
                                throw new Exception("ファイル除外に失敗しました。");
                            }

                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The uncommitted transaction rolls back when disposed and the count is reset to
                // 0.
                Message.Error(ex);
                delete = 0;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End 削除={0}個", delete);
            if (delete > 0)
            {
                DBTreeManager.Instance.AfterUpdateDB();
            }

            return delete;
        }

        /// <summary>
        /// Deletes the DB rows of every excluded node in the current work DB; their files in the
        /// excluded folder are left alone.
        /// </summary>
        public void MaintenanceJogaiPage()
        {
            var allJogaiNode = WorkDbTool.GetJogaiAllNodeIds(CurrentWorkDB);
            RemovePageData(allJogaiNode.ToList());
        }

        /// <summary>
        /// ページデータをデータベースから削除する
        /// </summary>
        /// <param name="aryNode"></param>
        /// <returns></returns>
        public int RemovePageData(List<NodeId> aryNode)
        {
            SystemManager.Instance.LOGGER.InfoFormat("Start 削除対象={0}個", aryNode.Count);

            if (aryNode.Count <= 0)
            {
                return 0;
            }

            int delete = 0;
            try
            {
                // Removes DB rows only, inside one transaction; no files are moved or deleted.
                using (SQLiteTransaction transaction = _workDB.Connection.BeginTransaction())
                {
                    // データベースのノード削除
                    delete = DeleteNodeDB(aryNode, true);

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                Message.Error(ex);
                delete = 0;
            }

            SystemManager.Instance.LOGGER.InfoFormat("End 削除={0}個", delete);
            return delete;
        }

        /// <summary>
        /// 選択ノードの移動・除外をする上で、移動・除外対象の一覧を取得する
        /// </summary>
        /// <param name="nodeIdList"></param>
        /// <returns></returns>
        private Tuple<NodeId.NodeObjectType, string[]> GetNodePathes(List<NodeId> nodeIdList)
        {
            // The list must be non-empty and of one type; any mismatch or unsupported type returns
            // null instead of a partial list.
            NodeId.NodeObjectType type = nodeIdList[0].Type;
            List<string> nodes = new List<string>();

            foreach (NodeId nodeId in nodeIdList)
            {
                if (nodeId.Type != type)
                {
                    SystemManager.Instance.LOGGER.Fatal("異なるタイプが混在したノードの削除は未実装です。");
                    return null;
                }
                 
                switch (type)
                {
                    // Folders contribute their directory and pages their full DWG path, both
                    // loaded through GetObject.
                    case NodeId.NodeObjectType.Folder:
                        FolderNode folderNode = nodeId.GetObject() as FolderNode;
                        nodes.Add(folderNode.Folder);
                        break;
                    case NodeId.NodeObjectType.Page:
                        PageNode pageNode = nodeId.GetObject() as PageNode;
                        nodes.Add(pageNode.GetDwgFullPath());
                        break;
                    case NodeId.NodeObjectType.None:
                    default:
                        SystemManager.Instance.LOGGER.FatalFormat("想定していないノードタイプです。{0}", type);
                        return null;
                }
            }

            return new Tuple<NodeId.NodeObjectType, string[]>(type, nodes.ToArray());
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="deleteItems"></param>
        /// <returns></returns>
        private bool DeleteAtomically(Tuple<NodeId.NodeObjectType, string[]> deleteItems)
        {
            // The system temp folder is the staging area the atomic delete uses.
            string movePath = Path.GetTempPath();

            if (deleteItems.Item1 == NodeId.NodeObjectType.Folder)
            {
                FileUtility.DeleteFoldersAtomically(deleteItems.Item2, movePath);
            }
            else
            {
                FileUtility.DeleteFilesAtomically(deleteItems.Item2, movePath);
            }

            return true;
        }

        /// <summary>
        /// ページ図面を除外フォルダに移動する
        /// </summary>
        /// <param name="removeItems"></param>
        /// <param name="removeNodeNames"></param>
        /// <param name="removedNodeFolder"></param>
        /// <returns></returns>
        private bool RemoveAtomically(Tuple<NodeId.NodeObjectType, string[]> removeItems, string[] removeNodeNames, string removedNodeFolder)
        {
            string movePath = Path.GetTempPath();

            if (removeItems.Item1 == NodeId.NodeObjectType.Folder)
            {
                throw new NotSupportedException("フォルダの除外機能は未実装です。");
            }
            // Pages are moved into the excluded folder under the names from removeNodeNames,
            // staged through the temp folder.
            FileUtility.MoveFilesAtomically(removeItems.Item2, removedNodeFolder, movePath, removeNodeNames);

            return true;
        }

        /// <summary>
        /// 管理テーブルからNodeを削除する
        /// </summary>
        /// <param name="aryNodeId"></param>
        /// <param name="isDelete"></param>
        /// <returns></returns>
        private int DeleteNodeDB(List<NodeId> aryNodeId, bool isDelete)
        {
            // IDノードをデータベースから取得する
            List<BaseNode> aryNode = new List<BaseNode>();
            // Nodes that fail to load are skipped, so their rows stay in the DB.
            foreach (NodeId id in aryNodeId)
            {
                BaseNode node = CreateNode(id);
                if (node != null)
                {
                    aryNode.Add(node);
                }
            }

            return DeleteNodeDB(aryNode);
        }

        /// <summary>
        /// 管理テーブルからNodeを削除する
        /// </summary>
        /// <param name="aryNode"></param>
        /// <returns></returns>
        private int DeleteNodeDB(List<BaseNode> aryNode)
        {
            SystemManager.Instance.LOGGER.InfoFormat("Start 削除対象={0}個", aryNode.Count);

            List<long> aryId = new List<long>();
            // Each node's id and every loadable descendant's id are collected; selecting a folder
            // and a page inside it adds that page twice, and the returned count includes both.
            foreach (BaseNode node in aryNode)
            {
                aryId.Add(node.Id.Id);
                foreach (var child in node.GetAllChildren())
                {
                    if (CreateNode(child) != null)
                    {
                        aryId.Add(child.Id);
                    }
                }
            }
            if (aryId.Count == 0)
            {
                return 0;
            }

            // Ids 5 and 8 give " WHERE NodeID IN (5,8)", and the Replace below gives the
            // PageNodeID form for the DWG tables.
            string sqlWhere = " WHERE NodeID IN (" + String.Join(",", aryId) + ")";
            string sqlWherePage = sqlWhere.Replace("NodeID", "PageNodeID");
            // Every delete runs on _workDB, so the caller's open transaction covers all of them.
            DeleteProjectTreeDB(sqlWhere);
            DeleteAttributeDB(sqlWhere);
            DeleteStyleLineNumberDB(sqlWhere);
            DeleteStyleTypeDB(sqlWhere);
            DeleteStyleContactTableDB(sqlWhere);
            DeletePageDB(sqlWhere);
            DeleteMatchPageNodeId("DWG_Location", sqlWherePage);
            DeleteMatchPageNodeId("DWG_ZuwakuAddress", sqlWherePage);
            DeleteMatchPageNodeId("DWG_SenbanSymbol", sqlWherePage);
            DeleteMatchPageNodeId("DWG_PageSymbol", sqlWherePage);
            DeleteMatchPageNodeId("DWG_WatariSymbol", sqlWherePage);
            DeleteMatchPageNodeId("DWG_WireElement", sqlWherePage);
            DeleteMatchPageNodeId(ProjectDBDef.TableNames.DWG_Cabinet.ToString(), sqlWherePage);
            DeleteMatchPageNodeId(ProjectDBDef.TableNames.DWG_Board.ToString(), sqlWherePage);

            //帳表
            DeleteMatchPageNodeId(ProjectDBDef.TableNames.DWG_Report.ToString(), sqlWherePage);

            SystemManager.Instance.LOGGER.InfoFormat("End 削除={0}個", aryId.Count);
            return aryId.Count;
        }

        /// <summary>
        /// プロジェクトツリーからノードを削除する
        /// </summary>
        /// <param name="sqlWhere"></param>
        private void DeleteProjectTreeDB(String sqlWhere)
        {
            String query = String.Format("DELETE FROM CONF_ProjectTree {0}", sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        /// <summary>
        /// 属性テーブルから情報を削除する
        /// </summary>
        /// <param name="sqlWhere"></param>
        private void DeleteAttributeDB(String sqlWhere)
        {
            String query = String.Format("DELETE FROM CONF_Attribute {0}", sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        /// <summary>
        /// 線番スタイルから情報を削除する
        /// </summary>
        /// <param name="sqlWhere"></param>
        private void DeleteStyleLineNumberDB(String sqlWhere)
        {
            String query = String.Format("DELETE FROM CONF_StyleSenban {0}", sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        /// <summary>
        /// 線数スタイルから情報を削除する
        /// </summary>
        /// <param name="sqlWhere"></param>
        private void DeleteStyleTypeDB(String sqlWhere)
        {
            String query = String.Format("DELETE FROM CONF_StyleType {0}", sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        /// <summary>
        /// 接点表スタイルから情報を削除する
        /// </summary>
        /// <param name="sqlWhere"></param>
        private void DeleteStyleContactTableDB(String sqlWhere)
        {
            String query = String.Format("DELETE FROM CONF_StyleContactTable {0}", sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        /// <summary>
        /// ページスタイルから情報を削除する
        /// </summary>
        /// <param name="sqlWhere"></param>
        private void DeletePageDB(String sqlWhere)
        {
            string query = String.Format("DELETE FROM CONF_StylePage {0}", sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        private class DeleteSqlCreator
        {
            /// <summary>
            /// The + operator appends the right operand's text to the left operand and returns that
            /// same instance, so the left side is changed in place.
            /// </summary>
            public string IdMatch = "";

            public static DeleteSqlCreator operator +(DeleteSqlCreator sql1, DeleteSqlCreator sql2)
            {
                sql1.IdMatch += sql2.IdMatch;
                return sql1;
            }
        }

        /// <summary>
        /// 指定されたテーブルから条件に一致する行を削除する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sqlWhere"></param>
        private void DeleteMatchPageNodeId(string tableName, string sqlWhere)
        {
            // Tables missing from the DB are skipped, so a DB without some DWG tables still
            // deletes cleanly.
            if (!DataTableMerger.QueryAllTableNames(_workDB.Connection).Contains(tableName))
            {
                return;
            }
            String query = String.Format("DELETE FROM {0} {1}", tableName, sqlWhere);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            _workDB.Execute(query);
        }

        /// <summary>
        /// 親ノード配下の最新のOrderNoを取得して、それをリターンする。
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private long GetLastOrder(BaseNode parent)
        {
            // With no children the parent's own Order is the result, so a first child is placed
            // right after its parent.
            long pageAlignNumber = -1;
            if (parent.Children.Count <= 0)
            {
                pageAlignNumber = parent.Order;
            }
            else
            {
                try
                {
                    // Children 3 and 4 build "... AND ( NodeId=3 OR NodeId=4 OR", the Substring
                    // drops the last OR and ")" closes the list.
                    String query = "SELECT MAX(OrderNo) FROM CONF_ProjectTree WHERE JogaiFlg = 0 AND (";

                    foreach (NodeId item in parent.GetAllChildren())
                    {
                        query += string.Format(" NodeId={0} OR", item.Id);
                    }

                    query = query.Substring(0, query.Length - 2);
                    query += ")";

                    SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
                    // When every descendant is excluded, MAX gives no number, the unboxing throws,
                    // and the catch falls back to the parent's Order.
                    pageAlignNumber = (Int64)_workDB.ExecuteScaler(query);
                }
                catch (Exception ex)
                {
                    SystemManager.Instance.LOGGER.Fatal(ex);
                    pageAlignNumber = parent.Order;
                }
            }

            SystemManager.Instance.LOGGER.InfoFormat("End 並び順={0}", pageAlignNumber);
            return pageAlignNumber;
        }

        /// <summary>
        /// ページ図面ファイルからインポート用データベースの取得(専用メソッド)
        /// </summary>
        /// <param name="srcDb">インポート対象</param>
        /// <param name="filename">ファイルパス</param>
        /// <param name="importRemovedPage">除外ページのインポートかどうか</param>
        /// <returns>ページ情報</returns>
        private PageNode GetImportSrcPage(DBConnection srcDb, string filename, bool importRemovedPage)
        {
            PageNode page = new PageNode();

            if (importRemovedPage)
            {
                // Excluded files carry id.name before the extension; exactly two parts with a
                // numeric first part are required, so 12.P1.removed gives id 12 and a name
                // containing a dot is rejected.
                var words = Path.GetFileNameWithoutExtension(filename).Split('.');
                long pageId = 0;
                if (words.Length != 2 || !long.TryParse(words[0], out pageId))
                {
                    Message.ErrorFormat("不正なファイル名です。{0}", Path.GetFileName(filename));
                    return null;
                }

                if (!page.GetJogaiNodeId(srcDb, pageId))
                {
                    Message.ErrorFormat("インポート元のDataBaseに{0}が定義されていません。",Path.GetFileName(filename));
                    return null;
                }
            }
            else
            {
                // A normal page is looked up by its file name without the extension.
                if (!page.GetNodeId(srcDb, Path.GetFileNameWithoutExtension(filename)))
                {
                    Message.ErrorFormat("インポート元のDataBaseに{0}が定義されていません。", Path.GetFileName(filename));
                    return null;
                }
            }

            try
            {
                // A load failure is reported as a DB version mismatch and the page is skipped.
                page.Load(srcDb);
            }
            catch (Exception e)
            {
                SystemManager.Instance.LOGGER.Error(e);
                Message.ErrorFormat("インポート元とDataBaseのバージョンが一致しないため、この図面はインポートできません。\n{0}",
                    filename);
                return null;
            }
            return page;
        }

        /// <summary>
        /// プロジェクトツリーにページをインポート
        /// </summary>
        /// <param name="destDb">作成先のデータベース</param>
        /// <param name="srcFilePath">インポート元のDWGパス</param>
        /// <param name="toPage">作成先のページノード</param>
        /// <returns></returns>
        public bool ImportPage(DBConnection destDb, string srcFilePath, ref PageNode toPage)
        {
            // 親フォルダ内で名前の重複をチェックし、重複していればリネームする
            string newName = CreateUniqNameInFolder(toPage.Id.Parent, toPage.Name);
            // Null means the name check failed; nothing has been copied yet.
            if (newName == null)
            {
                return false;
            }

            toPage.Name = newName;
            // The DWG is copied into the project first, and then its objects are read from the new
            // copy and stored under the page id.
            toPage.InternalCopy(destDb, srcFilePath);

            using (EVNETO.Common.Page.CadDatabase cadDb = new EVNETO.Common.Page.CadDatabase(false))
            {
                cadDb.ReadDwgFile(toPage.GetDwgFullPath(), FileOpenMode.OpenForReadAndAllShare, true, "");

                PageObjectDBManager objectDBManager = new PageObjectDBManager(destDb.Path);

                //ページ図DBの図面オブジェクトを全格納する
                objectDBManager.SaveAll(cadDb.Database, toPage.Id.Id);
            }

            SystemManager.Instance.LOGGER.InfoFormat("End {0}", toPage == null ? "null" : toPage.Id.Id.ToString());
            // Returns true once everything has run; failures inside come out as exceptions, not
            // false.
            return true;
        }

        private string CreateUniqNameInFolder(NodeId parent, string nameCandidate)
        {
            try
            {
                string newName = nameCandidate;
                // Duplicate names among the children make ToDictionary throw, which the catch
                // turns into null.
                var nameDict = parent.GetObject().Children.ToDictionary(item => item.Name);
                var numForUnique = 0;
                // Page taken gives Page～コピー, and if that is taken too, Page～コピー(1), then (2) and
                // so on.
                while (nameDict.ContainsKey(newName))
                {
                    var countStr = "";
                    if (numForUnique > 0)
                    {
                        countStr = string.Format("({0})", numForUnique);
                    }
                    newName = string.Format("{0}～コピー{1}", nameCandidate, countStr);
                    numForUnique++;
                }
                return newName;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("名前重複チェックエラー。{0}", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 登録済みのプロジェクト名と重複しないプロジェクト名称を生成
        /// </summary>
        /// <param name="nameCandidate"></param>
        /// <returns></returns>
        private string CreateUniqProjectName(string nameCandidate)
        {
            try
            {
                string newName = nameCandidate;
                // Same numbering as CreateUniqNameInFolder, checked against every registered
                // project name.
                var projectDict = ProjectUtility.GetProjectNames();
                var numForUnique = 0;
                while (projectDict.Contains(newName))
                {
                    var countStr = "";
                    if (numForUnique > 0)
                    {
                        countStr = string.Format("({0})", numForUnique);
                    }
                    newName = string.Format("{0}～コピー{1}", nameCandidate, countStr);
                    numForUnique++;
                }
                return newName;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("名前重複チェックエラー。{0}", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 一時DBを開く
        /// </summary>
        public bool OpenDummyDB()
        {
            // The temporary DB is copied from the work template only when missing; later calls
            // reuse the existing file with whatever it already holds.
            string workDBFileName = Path.Combine(GetTemplateDir(), "EVNETO_temp.sqlite3");
            if (!File.Exists(workDBFileName))
            {
                string src = Path.Combine(GetTemplateDir(), "EVNETO_work.sqlite3");
                SystemManager.Instance.LOGGER.Debug("From : " + src);
                File.Copy(src, workDBFileName);
            }

            SystemManager.Instance.LOGGER.DebugFormat("一時DBを開く。{0}", workDBFileName);
            return OpenWorkDb(workDBFileName);
        }

        /// <summary>
        /// 対象ページで、ターゲットノードを選択する
        /// </summary>
        /// <param name="doc"></param>
        public void SelectPageNode(Document doc)
        {
            // Skipped while the tree is opening or creating nodes, so a drawing switch does not
            // move the selection mid-operation.
            if (_projectTree == null || _projectTree.IsOpening || _projectTree.IsCreating) return;

            PageNode page = GetPageNode(doc);
            if (page != null)
            {
                _projectTree.SetSelectNode(page.Id);
            }
        }

        /// <summary>
        /// ターゲットページノードを警告色にしておく
        /// </summary>
        public bool SetWarningPageNodes(IEnumerable<long> targetPageNodeIds)
        {
            try
            {
                // Null ids do nothing and count as success.
                if (targetPageNodeIds == null)
                {
                    return true;
                }

                // The project comes from the current work DB; a null CurrentWorkDB throws into the
                // catch and gives false.
                ProjectNode project_node = this.GetPathProject(this.CurrentWorkDB.Path); // カレントワークファイル
                if (project_node == null) // カレントワークファイルがない場合は、エラーにしない
                {
                    return true;
                }
                _projectTree.SetWarningPageNodes(project_node.Name, targetPageNodeIds);
                return true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("背景警告色設定エラー", ex);
            }
            return false;
        }

        /// <summary>
        /// フォルダまたはページの一覧を取得する。
        /// hasParentNameがtrueの場合はNodeNameを親フォルダからのパスに置き換える。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="hasParentName"></param>
        /// <returns></returns>
        public DataTable GetExistDataTable(NodeId.NodeObjectType type, bool hasParentName = true)
        {
            DataTable dataTable;

            // Only Folder and Page have lists; other types give null.
            if (type == NodeId.NodeObjectType.Folder)
            {
                dataTable = CurrentWorkDB.Execute(SQLCreater.FolderList());
            }
            else if (type == NodeId.NodeObjectType.Page)
            {
                dataTable = CurrentWorkDB.Execute(SQLCreater.PageList());
            }
            else
            {
                return null;
            }

            DataTable folderTable = CurrentWorkDB.Execute(SQLCreater.FolderList());


            if (!hasParentName)
            {
                return dataTable;
            }

            // Names become paths by walking parent folders up to the project root: page P1 in
            // folder B inside folder A gives A\B\P1.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string parentNodeId = dataTable.Rows[i]["ParentNodeId"].ToString();

                // The walk stops at parent id 1, the project root, or at a parent missing from the
                // folder table, leaving a partial path.
                while (parentNodeId != "1")
                {
                    var row = folderTable.AsEnumerable().Where(row => row["NodeId"].ToString() == parentNodeId);

                    //該当なし(条件式ではじかれるのは不正データ)
                    if (row.Count() == 0)
                    {
                        break;
                    }

                    dataTable.Rows[i]["NodeName"] = row.First()["NodeName"].ToString() + "\\" + dataTable.Rows[i]["NodeName"].ToString();
                    parentNodeId = row.First()["ParentNodeId"].ToString();

                }

            }

            return dataTable;
        }

        /// <summary>
        /// 指定したワークDBパス、ページノードIDからページノードを取得する
        /// </summary>
        /// <param name="dbPath">ワークDBパス</param>
        /// <param name="pageNodeId">ページノードID</param>
        /// <returns>Pageノード</returns>
        public PageNode GetPage(string dbPath, long pageNodeId)
        {
            // The project is loaded through a separate connection, while GetObject below may
            // switch _workDB to that project.
            var project_node = this.GetPathProject(dbPath);
            if (project_node == null)
                return null;
            var target_page_node = project_node.GetAllChildren().FirstOrDefault(x => x.Id == pageNodeId);
            if (target_page_node == null)
                return null;

            return this.GetObject(target_page_node) as PageNode;
        }
        /// <summary>
        /// ページノードからプロジェクトノードを取得する.
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public ProjectNode GetProjectNode(PageNode page)
        {
            if (page == null)
                return null;

            // The project is loaded through GetObject, which opens its work DB.
            return this.GetObject(page.Id.GetParentProjectId()) as ProjectNode;
        }
        /// <summary>
        /// DBよりDWG保存パスを取得する
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        public string GetDWGPath(string dbPath, long pageNodeId)
        {
            string dwgPath = string.Empty;
            using (DBConnection db = new DBConnection(dbPath, true))
            {
                // SavePath is relative to the DB's folder and joined with it; no row or an empty
                // value gives an empty string.
                string query = $"SELECT SavePath FROM CONF_StylePage WHERE NodeId = {pageNodeId}";
                DataTable ret = db.Execute(query);

                string savePath = string.Empty;
                if (ret != null && ret.Rows.Count > 0)
                {
                    savePath = ret.Rows[0][0].ToString();
                }

                if(!string.IsNullOrEmpty(savePath))
                {
                    dwgPath = Path.Combine(Path.GetDirectoryName(dbPath), savePath);
                }

            }
            return dwgPath;
        }

        public TreeNode GetTreeNode(NodeId nodeId)
        {
            if (nodeId == null)
                return null;
            // TreeView full paths use a backslash separator by default, so the node's path is
            // built with the same separator.
            string full_path = nodeId.GetTreeFullPath("\\");
            return _projectTree.GetAllNodes().FirstOrDefault(t => t.FullPath == full_path);
        }
        /// <summary>
        /// 新規ページを作成する(ウィザードで使用されます）
        /// </summary>
        /// <param name="parent">親フォルダ</param>
        /// <param name="tail">ファイル名に付与する文字列</param>
        /// <returns></returns>
        public NodeId CreateNewPage(NodeId parent, string tail = "")
        {
            // Delegates to the tree control, so the palette must exist.
            return _projectTree.CreateNewPage(parent, tail);
        }

        /// <summary>
        /// 新規ページを作成し、ページ作成を実行する(登録完了後に自動でページ作成を行います）
        /// </summary>
        /// <param name="parent">親フォルダ</param>
        /// <param name="origin">コピー元</param>
        /// <param name="oriTail">コピー元のファイル名に付与する文字列</param>
        /// <param name="tail">ファイル名に付与する文字列</param>
        /// <returns></returns>
        public NodeId CreateAutoNewPage(NodeId parent, NodeId origin, string oriTail, string tail)
        {
            // Delegates to the tree control, so the palette must exist.
            return _projectTree.CreateAutoNewPage(parent, origin, oriTail, tail);
        }

        /// <summary>
        /// カレントワークファイルの名前からページノードリストを取得する.
        /// </summary>
        /// <returns></returns>
        public List<NodeId> GetPageNodeIdsFromCurrentWorkDB()
        {
            // The project is found by the name taken from the current work DB path, which must be
            // open.
            return this.GetPageNodeIdsFromProjectName(ProjectUtility.GetProjectNameFromDBPath(this.CurrentWorkDB.Path));
        }
        /// <summary>
        /// カレントドキュメントから所属プロジェクトを探してからページノードをリストにして取得する.
        /// ※サーチ効率は悪い
        /// </summary>
        /// <returns></returns>
        public List<NodeId> GetPageNodeIdsFromActiveDocument()
        {
            // Needs an active document; its owning project is found from the drawing's file name.
            return this.GetPageNodeIdsFromProjectName(ProjectUtility.GetDWGOwnerProject(CadApp.DocumentManager.MdiActiveDocument.Database.Filename));
        }

        /// <summary>
        /// プロジェクト名からページノードリストを取得する.
        /// </summary>
        /// <param name="projName"></param>
        /// <returns></returns>
        public List<NodeId> GetPageNodeIdsFromProjectName(string projName)
        {
            // The top-level tree node is matched by text; an unknown project gives null, and the
            // next line then throws.
            var project_node = _projectTree.GetAllNodes().FirstOrDefault(t => t.Level == 0 && t.Text == projName);
            var pages = ControlUtility.GetAllNodes(project_node.Nodes).Select(t => t.Tag as NodeId).ToList();
            // The result lists the project id first, then every descendant's tag, folders and
            // pages alike.
            pages.Insert(0, project_node.Tag as NodeId);
            return pages;
        }
        #endregion
    }
}
