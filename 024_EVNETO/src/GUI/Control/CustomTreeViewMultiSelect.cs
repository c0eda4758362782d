/*
 * Adds multi-selection to the project tree, kept in _selNodes beside the native single selection,
 * plus a highlight set that recolors nodes. OnBeforeSelect may cancel a selection and keeps the
 * Shift anchor in _firstNode. OnAfterSelect then toggles the node for Ctrl, adds a range for
 * Shift, or replaces the list for a plain click, and invalidates. OnDrawNode paints each node from
 * _selNodes and _coloredNodes, so changes to either collection show only on a repaint.
 */
namespace EVNETO.GUI.Control
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// TreeViewを複数選択可能に
    /// </summary>
    public class CustomTreeViewMultiSelect : CustomProjectTreeView
    {
        /// <summary>選択中ノードコレクション</summary>
        protected List<TreeNode> _selNodes;

        /// <summary>最後に選んだノード保存用</summary>
        protected TreeNode _lastNode;

        /// <summary>最初に選んだノード保存用</summary>
        protected TreeNode _firstNode;

        /// <summary>設定色付きノード</summary>
        protected ISet<TreeNode> _coloredNodes;

        /// <summary>コンストラクタ</summary>
        public CustomTreeViewMultiSelect() : base()
        {
            this._selNodes = new List<TreeNode>();      // 選択ノード
            this._coloredNodes = new HashSet<TreeNode>();
            this.HighlightNodeBackColor = Color.LavenderBlush;
            this.HighlightNodeForeColor = Color.Red;
        }

        public Color HighlightNodeBackColor { get; set; }

        public Color HighlightNodeForeColor { get; set; }

        /// <summary>
        /// Neither highlight method invalidates, so changes appear on the next repaint. Adding a
        /// node already present does nothing, and neither does removing an absent one.
        /// </summary>
        public void AddHighlightNodes(IEnumerable<TreeNode> nodes)
        {
            this._coloredNodes.UnionWith(nodes);
        }

        public void RemoveHighlightNodes(IEnumerable<TreeNode> nodes)
        {
            foreach (var node in nodes)
            {
                this._coloredNodes.Remove(node);
            }
        }

        /// <summary>
        /// 選択されているノードのリスト
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get
            {
                return this._selNodes;
            }

            set
            {
                // The current list is cleared and the given list object is then used directly, not
                // copied, so later changes to the caller's list change the selection. A null value
                // leaves the emptied list in place.
                this._selNodes.Clear();
                if (value != null)
                {
                    this._selNodes = value;
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// 選択はじめ
        /// </summary>
        /// <param name="e">args</param>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);

            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("Befor ノード={0}", e.Node.Name);

            // These are exact comparisons: with Ctrl and Shift held together, both flags are false
            // and the click acts as a plain selection.
            bool ctrlDown = ModifierKeys == Keys.Control;
            bool shiftDown = ModifierKeys == Keys.Shift;

            // Ctrl-clicking a node that is already selected removes it here and cancels the native
            // selection, so OnAfterSelect does not run for that click.
            if (ctrlDown && this._selNodes.Contains(e.Node))
            {
                e.Cancel = true;
                this._selNodes.Remove(e.Node);
                return;
            }

            // Ctrl or Shift extension is refused when the target's parent differs from the first
            // selected node's parent; if the first selected node is at the top level, this check
            // does not apply.
            if (this._selNodes.Count > 0 && (ctrlDown || shiftDown) && this._selNodes[0].Parent != null && !this._selNodes[0].Parent.Equals(e.Node.Parent))
            {
                e.Cancel = true;
                return;
            }

            this._lastNode = e.Node;
            // A plain or Ctrl click moves the Shift anchor; a Shift click keeps the earlier anchor
            // for OnAfterSelect.
            if (!shiftDown)
            {
                this._firstNode = e.Node;
            }
        }

        /// <summary>
        /// 選択した後
        /// </summary>
        /// <param name="e">args</param>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("After ノード={0}", e.Node.Name);

            try
            {
                bool ctrlDown = ModifierKeys == Keys.Control;
                bool shiftDown = ModifierKeys == Keys.Shift;
                if (ctrlDown)
                {
                    // :有=>無 OR 無=>有  ：　選択されているか選択されていないかで、もっかの状態に画面描画
                    if (!this._selNodes.Contains(e.Node))
                    {
                        // CTRLが押されていた場合で、選択されていなかった場合は追加
                        this._selNodes.Add(e.Node);
                    }
                    else
                    {
                        this._selNodes.Remove(e.Node);
                    }
                }
                else if (shiftDown)
                {
                    // 選択の前後にあたるノードを抜き取る
                    var addingNodes = new Queue<TreeNode>();
                    // Without an anchor, the clicked node serves as both ends of the range.
                    var firstNode = this._firstNode ?? e.Node;
                    var lastNode = e.Node;
                    // isParent is also true for the same node, which then takes the ancestor path
                    // and adds just that node.
                    bool hasParent = this.isParent(firstNode, e.Node);      // 前者が親かどうか
                    if (!hasParent)
                    {
                        hasParent = this.isParent(lastNode, firstNode);           // 後者が親かどうか
                        if (hasParent)
                        {
                            // 逆なら、倒す
                            var tempNode = firstNode;
                            firstNode = lastNode;
                            lastNode = tempNode;
                        }
                    }

                    if (hasParent)
                    {
                        // SHIFT押された時点でのアクティブ子供から、後者の親までさかのぼってQに追加していく。
                        var node = lastNode;
                        while (node != firstNode.Parent)
                        {
                            if (!this._selNodes.Contains(node))
                            {
                                addingNodes.Enqueue(node);
                            }

                            node = node.Parent;
                        }
                    }
                    else if ((firstNode.Parent == null && lastNode.Parent == null) || (firstNode.Parent != null && firstNode.Parent.Nodes.Contains(lastNode)))
                    {
                        // 兄弟ノード：indexの小さい方から大きい方までをQに追加する
                        int firstIndex = firstNode.Index;
                        int lastIndex = lastNode.Index;
                        // The range runs from the lower index to the higher through NextNode: an
                        // anchor at index 4 and a click at 1 are swapped, then indexes 1 to 4 are
                        // queued.
                        if (lastIndex < firstIndex)
                        {
                            // 大小の逆転があるので入れ替え
                            var t = firstNode;
                            firstNode = lastNode;
                            lastNode = t;
                            firstIndex = firstNode.Index;
                            lastIndex = lastNode.Index;
                        }

                        var currentNode = firstNode;
                        for (; firstIndex <= lastIndex; firstIndex++)
                        {
                            if (!this._selNodes.Contains(currentNode))
                            {
                                addingNodes.Enqueue(currentNode);
                            }

                            currentNode = currentNode.NextNode;
                        }
                    }
                    else
                    {
                        // 関係のないノード同士なら両端のみ追加
                        if (!this._selNodes.Contains(firstNode))
                        {
                            addingNodes.Enqueue(firstNode);
                        }

                        if (!this._selNodes.Contains(lastNode))
                        {
                            addingNodes.Enqueue(lastNode);
                        }
                    }

                    this._selNodes.AddRange(addingNodes);

                    // The anchor moves to the clicked node, so the next Shift click extends from
                    // here.
                    this._firstNode = e.Node;       // 最前のノードを入れる
                }
                else
                {
                    // なにもない
                    if (this._selNodes != null && this._selNodes.Count > 0)
                    {
                        this._selNodes.Clear();
                    }

                    // 単独で選択しているノード格納コレクションに登録
                    this._selNodes.Add(e.Node);

                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("シングル選択 ノード={0} : {1}個", e.Node.Name, this._selNodes.Count);
                }
            }
            finally
            {
                // Invalidating in finally repaints even if the update throws; the base event is
                // raised only afterwards, so AfterSelect handlers see the updated list.
                this.Invalidate();
            }

            base.OnAfterSelect(e);
        }

        /// <summary>
        /// parentNodeが、childNodeの祖先にあたる場合はtrue
        /// </summary>
        /// <param name="parentNode">親候補</param>
        /// <param name="childNode">子</param>
        /// <returns>戻り</returns>
        protected bool isParent(TreeNode parentNode, TreeNode childNode)
        {
            // True for the same node or any ancestor of childNode. With a null parentNode, the
            // loop reaches the root's null Parent, so every node gives true.
            if (parentNode == childNode)
            {
                return true;
            }

            var node = childNode;
            bool result = false;
            while (!result && node != null)
            {
                node = node.Parent;
                result = node == parentNode;
            }

            return result;
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// ノードの描画制御
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // 非表示の場合は描画処理を飛ばす
            if (!e.Node.IsVisible)
            {
                return;
            }

            bool isSel = this._selNodes.Contains(e.Node);      // 選択されているノードである。

            // Nodeの文字色
            Color foreColor = e.Node.ForeColor;
            Color backColor = e.Node.BackColor;
            // The node's own colors are used, falling back to the control's when unset. Highlight
            // colors override those, and selection colors override everything.
            if (foreColor.IsEmpty)
            {
                foreColor = this.ForeColor;
            }

            if (backColor.IsEmpty)
            {
                backColor = this.BackColor;
            }

            if (this._coloredNodes.Contains(e.Node))
            {
                foreColor = this.HighlightNodeForeColor;
                backColor = this.HighlightNodeBackColor;
            }

            if (isSel)
            {
                foreColor = SystemColors.HighlightText;
                backColor = SystemColors.Highlight;
            }

            // 文字の後ろの背景描画
            using (var b = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
            }

            // ノードのフォーカスを描画
            if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
            {
                using (var pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;

                    // Width and height shrink by 1 because DrawRectangle includes the far edge,
                    // which keeps the dotted outline inside the bounds.
                    Rectangle focusLoc = new Rectangle(e.Bounds.Location, new Size(e.Bounds.Width - 1, e.Bounds.Height - 1));
                    e.Graphics.DrawRectangle(pen, focusLoc);
                }
            }

            // 文字描画
            using (var b = new SolidBrush(foreColor))
            {
                // Inflating by 2 and shifting by 3 moves the left edge 1 pixel right and adds 4
                // pixels of width: x 10, width 50 becomes x 11, width 54.
                Rectangle textRect = Rectangle.Inflate(e.Bounds, 2, 0);
                textRect.Offset(3, 0);
                e.Graphics.DrawString(e.Node.Text, this.Font, b, textRect);
            }
        }
    }
}
