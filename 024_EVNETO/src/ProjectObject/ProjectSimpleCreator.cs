/*
 * Supports the simple project creation wizard with static helpers that all share one tree manager.
 * Validation helpers check the scale text, the frame (zuwaku) folder and duplicates among queued
 * nodes, either showing an error or, when asked, failing silently. Title block prompts are read
 * from the master DB and paired with attribute values by tag. CreateNewProject closes the current
 * work DB, opens a dummy DB and registers the project. AddPageAndFolder then adds each queued
 * AddedNode under a parent found from its path text, and RefreshProjectTreeManager reloads the
 * tree and expands the parents it was given.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using EVNETO.GUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TreeNode = System.Windows.Forms.TreeNode;
using Message = EVNETO.Common.Interaction.Message;
using static EVNETO.Common.EVNETOApp.SystemManager;

namespace EVNETO.ProjectObject
{
    /// <summary>
    /// 簡易作成ウィザードの作成機能。
    /// </summary>
    /// 
    class ProjectSimpleCreator
    {
        /// <summary>
        /// A static initializer, so the manager is read once, when the class is first used, and
        /// later changes to that property are not seen here.
        /// </summary>
        public static ProjectTreeManager _manager = Instance.ProjectTreeManager;
        public enum NodeType
        {
            Page,
            Folder
        }
        /// <summary>
        /// Describes one folder or page queued by the wizard; FullPath is the tree path text, with
        /// the project as its first segment, or "(ルート)" for the project root.
        /// </summary>
        public class AddedNode
        {
            public string NodeName { get; set; } = "";
            public int Numerator { get; set; } = 1;
            public int Denominator { get; set; } = 1;
            public string ZuwakuPath { get; set; } = "";
            public string Path { get; set; } = "";
            public string FullPath { get; set; } = "";
            public List<string> InfoList { get; set; }
            public NodeType? AddedNodeType { get; set; }
            public int InfoId { get; set; }
            /// <summary>
            /// Numerator and denominator are parsed with Int32.Parse, which throws on empty or
            /// non-numeric text, whereas CheckInputScale only returns false for such text.
            /// </summary>
            public AddedNode(
                string name, NodeType nodeType,
                string folderPath, string fullPath,
                List<string>  infoList = null, int infoId=-1, string zuwakuPath = "", string numerator = "1",string denominator = "1")
            {
                NodeName = name;
                ZuwakuPath = zuwakuPath;
                Path = folderPath;
                FullPath = fullPath;
                Numerator = Int32.Parse(numerator);
                Denominator = Int32.Parse(denominator);
                InfoId = infoId;
                InfoList = infoList;
                AddedNodeType = nodeType;
            }

        }

        /// <summary>
        /// One title block entry: a prompt used as the tag, and the value given for it.
        /// </summary>
        public class AttributeRow
        {
            public string Tag{ get; set; }
            public string Value { get; set; }

            public AttributeRow(string tag, string value) 
            { 
                Tag = tag;
                Value = value;
            }
        }

        /// <summary>
        /// フォルダ内にある子ノードを取得する
        /// </summary>
        /// <param name="parentNode">フォルダ位置のTreeNode</param>
        /// <returns></returns>
        public static List<System.Windows.Forms.TreeNode> GetAllChildNodes(System.Windows.Forms.TreeNode parentNode)
        {
            // Depth-first, parent before children, and the starting node itself is left out; for
            // example, A with children B (child C) and D gives B, C, D.
            List<System.Windows.Forms.TreeNode> childNodes = new List<System.Windows.Forms.TreeNode>();

            foreach (System.Windows.Forms.TreeNode childNode in parentNode.Nodes)
            {
                childNodes.Add(childNode);
                childNodes.AddRange(GetAllChildNodes(childNode)); // 再帰的に孫ノードを追加
            }

            return childNodes;
        }

        /// <summary>
        /// 絶対パスを取得する
        /// </summary>
        /// <param name="node">解析ノード</param>
        /// <returns>絶対パス</returns>
        public static String GetFullPath(TreeNode node)
        {
            // 解析ノードが空の場合は、空白値を返す
            if (node == null)
            {
                return string.Empty;
            }

            Stack<String> pathStack = new Stack<string>();

            TreeNode currentNode = node;

            // Texts are pushed from the node up to the root, and the stack then enumerates root
            // first, so Root > F1 > P gives "Root\F1\P".
            while (currentNode != null)
            {
                pathStack.Push(currentNode.Text);
                currentNode = currentNode.Parent;
            }

            return string.Join(@"\", pathStack);
        }

        public static BaseNode AddFolderWithoutDialog(BaseNode node, ProjectSimpleCreator.AddedNode addNode, ProjectNode projectNode, string path, bool isAddPage = false)
        {
            // The incoming node argument is replaced at once; only the return value carries the
            // new folder.
            node = new FolderNode();
            // Default values are copied from the project of the current work DB before the name is
            // set.
            NodeCreator.CopyDefaultNode(_manager.GetPathProject(_manager.CurrentWorkDB.Path), node, true);
            node.Name = addNode.NodeName;
            //フルパスがプロジェクト直下だったらプロジェクトに、それ以外はフルパスに従ってノードを取得して返す
            BaseNode ret = null;
            // Root entries go under a project: the one from the current work DB when adding to an
            // existing project, or else the projectNode argument.
            if (addNode.FullPath == "(ルート)"  || addNode.FullPath == path)
            {
                if (isAddPage)
                {
                    ret = _manager.GetPathProject(_manager.CurrentWorkDB.Path);
                }
                else
                {
                    ret = projectNode;
                }

            }
            else
            {
                // The first path segment, the project, is cut off, so "Proj\F1\F2" looks up
                // "F1\F2"; text with no backslash is passed whole because IndexOf returns -1.
                ret = _manager.GetNodeFromName(NodeId.NodeObjectType.Folder, addNode.Path, addNode.FullPath.Substring(addNode.FullPath.IndexOf("\\") + 1), true);
            }
            // The result of AddNode is not checked here, and the new node is returned either way.
            _manager.AddNode(node, ret);
            return node;
        }
        public static BaseNode AddPageWithoutDialog(BaseNode node, ProjectSimpleCreator.AddedNode addNode, ProjectNode projectNode, string path, bool isAddPage = false)
        {
            node = new PageNode();
            // Defaults are copied first so that the wizard's scale, frame, title info and fixed
            // kind and location values set next override them; the frame path becomes "<zuwaku
            // folder>\<name>.dwg", for example "A3" gives "...\A3.dwg".
            NodeCreator.CopyDefaultNode(_manager.GetPathProject(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path), node, true);
            ((PageNode)node).ScaleNumerator = addNode.Numerator;
            ((PageNode)node).ScaleDenominator = addNode.Denominator;
            ((PageNode)node).KindID = 1;
            ((PageNode)node).ZuwakuPath = addNode.ZuwakuPath;
            ((PageNode)node).ZuwakuFullPath = Path.Combine(new ProfileIO(null).pathItem.Zuwaku, addNode.ZuwakuPath + ".dwg");
            ((PageNode)node).IsDrawWithScale = false;
            ((PageNode)node).Info.InfoList = addNode.InfoList;
            ((PageNode)node).Info.InfoID = addNode.InfoId;
            ((PageNode)node).Location = "LOC01";
            node.Name = addNode.NodeName;
            PageNode pageNode = (PageNode)node;
            //フルパスがプロジェクト直下だったらプロジェクトに、それ以外はフルパスに従ってノードを取得して返す
            BaseNode ret;
            // The parent is chosen the same way as for folders: root entries go under a project,
            // all others are looked up by path without its first segment.
            if (addNode.FullPath == "(ルート)" || addNode.FullPath == path)
            {
                if (isAddPage)
                {
                    ret = _manager.GetPathProject(_manager.CurrentWorkDB.Path);
                }
                else
                {
                    ret = projectNode;
                }

            }
            else
            {
                ret = _manager.GetNodeFromName(NodeId.NodeObjectType.Folder, addNode.Path, addNode.FullPath.Substring(addNode.FullPath.IndexOf("\\") + 1), true);
            }
            // The follow-up steps run only if the page was added: pages across the current work DB
            // are renumbered, then the frame, scale and snap grid are applied to the new page.
            if (_manager.AddNode(pageNode, ret))
            {
                //ページ No. の更新
                _manager.UpdatePageNo(_manager.CurrentWorkDB);
                _manager.SetZuwakuAndScale(pageNode, 0L, false);
                _manager.SetSnapGrid(pageNode);
            }
            return node;
        }

        /// <summary>
        /// A duplicate has the same name, the same FullPath and the same type, so a folder and a
        /// page with one name in one place are allowed; the result is false for a duplicate and
        /// true otherwise, including for an empty list.
        /// </summary>
        public static Boolean CheckAddedNodeDuplication(List<AddedNode> addedNodes, string PageName, string path, NodeType nodeType, Boolean isWithoutErrorDialog = false)
        {
            foreach (AddedNode addedNode in addedNodes)
            {
                if (addedNode.NodeName == PageName && addedNode.FullPath == path)
                {
                    if (addedNode.AddedNodeType == nodeType)
                    {
                        // Silent mode returns before any message is shown.
                        if (isWithoutErrorDialog)
                        {
                            return false;
                        }
                        if (nodeType == NodeType.Folder)
                        {
                            Message.Error(String.Format("フォルダ「{0}」はすでに存在します。異なる名称を指定してください。", PageName));
                        }
                        else
                        {
                            Message.Error(String.Format("ページ番号「{0}」はすでに存在します。異なる名称を指定してください。", PageName));
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        public static List<string> GetZuwakuNameList()
        {
            // Lists only the .dwg files directly in the configured frame folder, without
            // extensions; a missing folder gives an empty list.
            var profileIO = new ProfileIO(null);
            string folderPath = profileIO.pathItem.Zuwaku;
            List<string> zuwakuNames = new List<string>();

            // folderPathが存在するか確認
            if (Directory.Exists(folderPath))
            {
                // dwgファイルを取得
                var zuwakuFilePaths = Directory.GetFiles(folderPath, "*.dwg");
                // dwgファイル名をリストに追加
                foreach (var file in zuwakuFilePaths)
                {
                    string fileName = Path.GetFileNameWithoutExtension(file);
                    zuwakuNames.Add(fileName);
                }
            }

            return zuwakuNames;
        }

        public static Boolean CheckZuwakuPathValid(string folderPath)
        {
            // フォルダが存在するかチェック
            if (!Directory.Exists(folderPath))
            {
                // Both checks show a message box and return false, so the wizard is not run with a
                // missing or empty frame folder.
                MessageBox.Show(
                    $"以下のフォルダが見つかりません。\n\n{folderPath}\n\nシステム設定コマンドで図枠の参照パスを設定した後、ウィザードを実行してください。",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }

            // フォルダ内にdwgファイルがあるかチェック
            var files = Directory.GetFiles(folderPath, "*.dwg");
            if (!files.Any())
            {
                MessageBox.Show(
                    $"以下のフォルダに図枠（DWG）ファイルがありません。\n\n{folderPath}\n\nシステム設定コマンドで図枠の参照パスを変更するか、上記フォルダに図枠ファイルをコピーした後、ウィザードを実行してください。",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }

            return true;
        }

        /// <summary>
        /// The empty checks come before the numeric checks, which reject non-numeric text. Values
        /// below 1 are rejected, so 1/50 passes and 0/50 fails. Focus moves only when a form is
        /// given.
        /// </summary>
        public static Boolean CheckInputScale(FormEvnetoSimpleProject formSimpleProject, string numerator, string denominator, Boolean isWithoutErrorDialog = false)
        {
            // 尺度が空欄かどうか
            if (string.IsNullOrEmpty(numerator))
            {
                // Each check returns before any message or focus change when the error dialog is
                // suppressed.
                if (isWithoutErrorDialog)
                {
                    return false;
                }
                Message.Error(String.Format("尺度を指定してください。"));
                if (formSimpleProject != null)
                {
                    formSimpleProject.ChangeFocusToNumerator();
                }
                return false;
            }

            if (string.IsNullOrEmpty(denominator))
            {
                if (isWithoutErrorDialog)
                {
                    return false;
                }
                Message.Error(String.Format("尺度を指定してください。"));
                if (formSimpleProject != null)
                {
                    formSimpleProject.ChangeFocusToDenominator();
                }
                return false;
            }

            // 尺度の値チェック
            if (!int.TryParse(numerator, out int numeratorValue) || numeratorValue < 1)
            {
                if (isWithoutErrorDialog)
                {
                    return false;
                }
                Message.Error(String.Format("正しいページ尺度を指定してください。"));
                if (formSimpleProject != null)
                {
                    formSimpleProject.ChangeFocusToNumerator();
                }
                return false;
            }

            // 尺度の値チェック
            if (!int.TryParse(denominator, out int denominatorValue) || denominatorValue < 1)
            {
                if (isWithoutErrorDialog)
                {
                    return false;
                }
                Message.Error(String.Format("正しいページ尺度を指定してください。"));
                if (formSimpleProject != null)
                {
                    formSimpleProject.ChangeFocusToDenominator();
                }
                return false;
            }
            return true;
        }

        public static List<AttributeRow> UpdateTitleBlockElement(string[] attributeTag, string[] attributeValue, out int infoId, bool isProject)
        {
            List<TitleBlockInfo> titleBlockInfos = new();
            // Stays 0 when the master DB has no row for the category.
            infoId = 0;
            // Opens the master DB for this call only; it is disposed before the rows are built.
            using (DBConnection conn = new DBConnection(SystemManager.Instance.MasterDBPath, true))
            {
                System.Data.DataTable dt;
                if (isProject)
                {
                    dt = conn.Execute("SELECT * FROM M_Attribute WHERE Category = 'PROJECT';");
                }
                else
                {
                    dt = conn.Execute("SELECT * FROM M_Attribute WHERE Category = 'PAGE';");
                }
                if (dt.Rows.Count > 0)
                {
                    titleBlockInfos = CreateTitleBlockInfoToList(dt);
                    // Only the first row of the category is used, both for InfoID and for the
                    // prompts.
                    infoId = Convert.ToInt32(dt.Rows[0]["InfoID"]);
                }
            }
            // With no matching row, the prompt list is empty, so the result is an empty list.
            return GetAttributeRowList(titleBlockInfos, attributeTag, attributeValue);
        }

        public static List<TitleBlockInfo> CreateTitleBlockInfoToList(System.Data.DataTable baseTable)
        {
            List<TitleBlockInfo> titleBlockInfos = new List<TitleBlockInfo>();
            // Always yields 50 entries, read from columns Info_1 to Info_50 of the first row, so
            // the table must have at least one row.
            for (int infoCount = 1; infoCount <= 50; infoCount++)
            {
                TitleBlockInfo titleBlockInfo = new TitleBlockInfo();
                titleBlockInfo.Prompt = baseTable.Rows[0]["Info_" + infoCount.ToString()].ToString();
                titleBlockInfos.Add(titleBlockInfo);
            }
            return titleBlockInfos;
        }

        public static List<AttributeRow> GetAttributeRowList(IEnumerable<TitleBlockInfo> titleBlockInfos, string[] attributeTag, string[] attributeValue)
        {
            List<AttributeRow> attributeRows = new List<AttributeRow>();
            foreach(TitleBlockInfo titleBlockInfo in titleBlockInfos)
            {
                // There is one output row per prompt, in prompt order; the value is taken from the
                // first matching tag, or is "" if none matches. For example, prompts TITLE and NO
                // with tags ["NO"] and values ["v1"] give (TITLE, "") and (NO, "v1").
                int index = Array.IndexOf(attributeTag, titleBlockInfo.Prompt);
                if (index >= 0) // 見つかった場合
                {
                    attributeRows.Add(new AttributeRow(titleBlockInfo.Prompt, attributeValue[index]));
                }
                else
                {
                    attributeRows.Add(new AttributeRow(titleBlockInfo.Prompt, ""));
                }
            }
            return attributeRows;
        }

        public static ProjectNode CreateNewProject(string projectName, string folderPathName, List<string> infoList)
        {
            ProjectNode projectNode = new ProjectNode();

            // Any open work DB is closed before creating a project.
            if (_manager.CurrentWorkDB != null)
            {
                SystemManager.Instance.LOGGER.Debug("カレントDBを閉じる");
                _manager.CloseWorkDb();
            }

            // The dummy DB must open before the project is added, or the method returns null
            // without creating anything.
            if (!_manager.OpenDummyDB())
            {
                SystemManager.Instance.LOGGER.Error("DBが開けない");
                return null;
            }

            //プロジェクト作成
            projectNode.Name = projectName;
            // Name is set first because the Folder setter builds the DB file name from it. For
            // example, "D:\P" and "A1" give "D:\P\A1\EVNETO_A1.sqlite3".
            projectNode.Folder = Path.Combine(folderPathName, projectName);
            // The Folder setter above builds DBPath from the Name set just before it, so those two
            // lines must stay in that order.
            projectNode.Info.InfoList = infoList;
            // Returns null if the manager fails to add the project; otherwise the new node is
            // returned with its paths set.
            if (!_manager.AddProject(projectNode))
            {
                SystemManager.Instance.LOGGER.Error("プロジェクト作成失敗");
                return null;
            }
            return projectNode;
        }

        public static List<NodeId> AddPageAndFolder(ProjectNode project, string ProjectName, List<AddedNode> addedNodes, bool isAddPage = false)
        {
            List<NodeId> treeNodeIds = new();
            // Nodes are added in list order, and a parent is looked up by name when its child is
            // added.
            foreach (AddedNode addedNode in addedNodes)
            {
                BaseNode newNode = null;
                if (addedNode.AddedNodeType == NodeType.Folder)
                {
                    newNode = AddFolderWithoutDialog(newNode, addedNode, project, ProjectName, isAddPage);
                }
                else
                {
                    newNode = AddPageWithoutDialog(newNode, addedNode, project, ProjectName, isAddPage);
                }
                // Records each new node's parent id in the same order, for
                // RefreshProjectTreeManager to expand.
                treeNodeIds.Add(newNode.Id.Parent);
            }
            return treeNodeIds;
        }
        public static void RefreshProjectTreeManager(List<NodeId> nodeList)
        {
            //ツリーを再ロード
            _manager.ProjectTreeReload();
            // After the reload, the project node of the current work DB is expanded first, then
            // each recorded parent.
            _manager.GetTreeNode(_manager.GetPathProject(_manager.CurrentWorkDB.Path).Id).Expand();
            foreach (var node in nodeList)
            {
                // Null ids are skipped.
                if (node != null)
                {
                    _manager.GetTreeNode(node).Expand();
                }
            }
        }
    }
}
