/*
 * Tree view of projects, folders and pages, each node carrying its NodeId in Tag. Top-level nodes
 * get a placeholder child so they show an expand glyph; on the first expansion of a project, the
 * placeholder is replaced by opening that project's work database and adding its folders and
 * pages. expandProject records which projects have been expanded; Reload clears it and
 * RemoveNodeId drops a project from it. Helpers return the selected NodeId, the node a new page
 * goes under, ancestry checks and flattened NodeId lists.
 */
namespace EVNETO.GUI.Control
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using EVNETO.Common;
    using EVNETO.ProjectObject;
    using EVNETOApp = EVNETO.Common.EVNETOApp;

    /// <summary>
    /// プロジェクトツリービュー
    /// </summary>
    public class CustomProjectTreeView : TriStateTreeView
    {
        private const string DummyNodeText = "Dammy";

        /// <summary>展開済みのプロジェクト</summary>
        protected List<NodeId> expandProject = new List<NodeId>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomProjectTreeView()
        {
        }

        /// <summary>
        /// リロード
        /// </summary>
        public void Reload()
        {
            // Only the expansion record is cleared; the nodes themselves are left in the tree.
            this.expandProject.Clear();
        }

        // ------------------------------------------
        // 装飾
        // ------------------------------------------
        /// <summary>
        /// コントロール生成時
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignMode)
            {
                // Skipped in the designer; the order of images added below sets the indexes that
                // AddNodeId picks by node type.
                this.Font = new Font("ＭＳ Ｐゴシック", 11f, FontStyle.Regular, GraphicsUnit.Point, 128);

                this.ImageList = new ImageList();
                this.ImageList.Images.Add(Properties.Resources.NewProject16);
                this.ImageList.Images.Add(Properties.Resources.NewFolder16);
                this.ImageList.Images.Add(Properties.Resources.NewPage16);
            }
        }

        /// <summary>
        /// ツリービューにノードを追加
        /// </summary>
        /// <param name="parent">親ノード</param>
        /// <param name="nodeId">追加ノードID</param>
        /// <returns>作成したノード</returns>
        public TreeNode AddNodeId(TreeNode parent, NodeId nodeId)
        {
            // The type cast to int serves as both image index and selected-image index, so each
            // type shows the image at that position in the list from OnCreateControl.
            var nodeType = (int)nodeId.Type;

            // ツリーノードへ追加
            TreeNode node = new TreeNode(nodeId.Name, nodeType, nodeType);
            // Setting Name makes the node findable by key through Nodes.Find or the collection's
            // string indexer.
            node.Name = nodeId.Name;
            node.Tag = nodeId;

            // Only top-level nodes get the placeholder child, and the placeholder has no Tag;
            // nodes added under a parent get none, so their children must be added explicitly.
            if (parent != null)
            {
                parent.Nodes.Add(node);
            }
            else
            {
                // 子ノードが無いと＋表記できないので、無理やりダミーで回避
                node.Nodes.Add(DummyNodeText);
                this.Nodes.Add(node);
            }

            // With check boxes shown, the virtual Refresh is dispatched and reaches any override;
            // otherwise the base class's Refresh is called directly.
            if (this.CheckBoxes)
            {
                this.Refresh();
            }
            else
            {
                base.Refresh();
            }

            return node;
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="nodeId">ノードID</param>
        public void RemoveNodeId(NodeId nodeId)
        {
            // Only project ids are tracked in expandProject; other types are ignored, and no tree
            // node is removed here.
            if (nodeId.Type == NodeId.NodeObjectType.Project)
            {
                this.expandProject.Remove(nodeId);
            }
        }

        /// <summary>
        /// 新規ページ作成対象ノードチェック
        /// </summary>
        /// <param name="treeNode">追加候補ノード</param>
        /// <returns>計算後Node</returns>
        public TreeNode GetCreateTargetNodeId(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return null;
            }

            TreeNode treeNode2 = treeNode;
            NodeId nodeId = treeNode2.Tag as NodeId;
            if (nodeId == null)
            {
                return null;
            }

            // 現在ノードが Folder階層なら、そのフォルダの下に。ページなら親のフォルダ階層を計算
            if (nodeId.Type == NodeId.NodeObjectType.Page)
            {
                // A page resolves to its parent node, so a top-level page yields null; folders and
                // projects are returned as they are.
                treeNode2 = treeNode2.Parent;
            }

            return treeNode2;
        }

        /// <summary>
        /// 選択位置のNodeIdを取得
        /// </summary>
        /// <returns>戻り値</returns>
        public NodeId SelectedNodeId()
        {
            if (this.SelectedNode != null)
            {
                return this.SelectedNode.Tag as NodeId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 子孫であるか確認
        /// </summary>
        /// <param name="parentNode">先祖候補</param>
        /// <param name="childNode">子孫候補</param>
        /// <returns>戻り</returns>
        public bool IsChildNode(TreeNode parentNode, TreeNode childNode)
        {
            // Climbs one level per call until parentNode is met or the root is passed. A node is
            // not its own descendant, and a null parentNode returns true for any node, because
            // every chain ends at a null Parent.
            if (childNode.Parent == parentNode)
            {
                return true;
            }
            else if (childNode.Parent != null)
            {
                return this.IsChildNode(parentNode, childNode.Parent);
            }

            return false;
        }

        #region ツリーを列挙する

        /// <summary>
        /// 再帰ツリーノード走査
        /// </summary>
        /// <param name="tvNode">ノード</param>
        /// <param name="aryId">格納したNodeIdリスト</param>
        /// <param name="isSelect">選択中(true)か全部なのか(false)</param>
        public void RecursiveTreeNodeChild(TreeNode tvNode, ref List<NodeId> aryId, Func<TreeNode, bool> isSelect = null)
        {
            // 格納
            bool isInsert = true;
            // The predicate only decides what is stored; children are visited either way, so a
            // matching child under a non-matching parent is still collected, in pre-order.
            if (isSelect != null && !isSelect(tvNode))
            {
                isInsert = false;
            }

            if (isInsert)
            {
                // Nodes whose Tag is not a NodeId, such as the expansion placeholder, are skipped.
                NodeId nodeId = tvNode.Tag as NodeId;
                if (nodeId != null)
                {
                    aryId.Add(nodeId);
                }
            }

            foreach (TreeNode child in tvNode.Nodes)
            {
                this.RecursiveTreeNodeChild(child, ref aryId, isSelect);
            }
        }
        #endregion

        /// <summary>
        /// 展開前処理
        /// </summary>
        /// <param name="e">args</param>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);

            ProjectTreeManager ptm = EVNETOApp.SystemManager.Instance.ProjectTreeManager;
            NodeId expandNode = e.Node.Tag as NodeId;
            if (expandNode != null && expandNode.Type == NodeId.NodeObjectType.Project)
            {
                // The placeholder is recognised as the only child, with the placeholder text and a
                // null Tag; any other state means the project was already loaded.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == CustomProjectTreeView.DummyNodeText && e.Node.Nodes[0].Tag == null)
                {
                    // 作りこみ　親ノードと該当する子ども情報を表示
                    e.Node.Nodes.Clear();
                    // ワークDB一覧から該当ワークDBを選択して、設定する。
                    // ダミーのため、データなし状態で設定されているので、特定のワークDBを展開しなおす
                    var workDbPath = ptm.GetWorkDBPath(expandNode);
                    if (ptm.OpenWorkDb(workDbPath))
                    {
                        // Selecting the node raises the selection events, which
                        // CustomTreeViewMultiSelect uses to update its selection list.
                        this.SelectedNode = e.Node;
                        // Maps each added NodeId to its tree node, starting with the project. An
                        // entry is attached only if its parent is already mapped, so parents must
                        // come before children in GetProjectTreeList, and entries under other
                        // projects are skipped: for [P, F1 under P, Pg1 under F1], F1 goes under P
                        // and then Pg1 under F1.
                        Dictionary<NodeId, TreeNode> adding = new Dictionary<NodeId, TreeNode>();
                        adding[expandNode] = e.Node;
                        foreach (NodeId node in ptm.GetProjectTreeList())
                        {
                            // プロジェクトは除く＆親がいるなら追加対象
                            if (node.Type != NodeId.NodeObjectType.Project && adding.ContainsKey(node.Parent))
                            {
                                TreeNode childNode = this.AddNodeId(adding[node.Parent], node);
                                adding[node] = childNode;
                            }
                        }

                        this.expandProject.Add(expandNode);
                    }
                    else
                    {
                        // On failure the placeholder is restored and the expansion cancelled, so
                        // the glyph stays and the load is tried again on the next expand.
                        e.Node.Nodes.Add(DummyNodeText);
                        e.Cancel = true;
                    }
                }
                else if (!this.expandProject.Contains(expandNode))
                {
                    // A project expanded after its children were loaded is recorded only if it is
                    // not already listed.
                    this.expandProject.Add(expandNode);
                }
            }
        }
    }
}
