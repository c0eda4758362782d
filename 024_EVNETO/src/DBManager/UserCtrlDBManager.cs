/*
 * A user control that shows project data in one of several tree views, chosen by a grouping (page,
 * location or cabinet radio buttons) and a symbol type (combo box). The constructor that takes a
 * DBTreeManager builds one hidden tree per allowed grouping/symbol pair. Load fills them through
 * DBTreeManager.CreateProjectTreeNodes, and SwitchTreeView shows one at a time. Double-clicks and
 * context-menu commands find the target node, await CommandCanceler.CancelCommand, and then hand
 * the node to DBTreeManager. ResetTree clears and rebuilds trees and restores expanded nodes by
 * FullPath. The _doubleClicked flag, set in MouseDown and read in CancelExpand, stops the
 * expand/collapse toggle the tree would do on a double-click of a tagged node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EVNETO.GUI.Control;
using EVNETO.Command.Helper;
using EVNETO.Common;

namespace EVNETO.DBManager
{
    public class UserCtrlDBManager : UserControl
    {
        /// <summary>
        /// Keys become the combo's SelectedValue and values its display text, bound in
        /// UserCtrlDBManager_Load. Only these three symbol types can be chosen, and SelectedSymbol
        /// falls back to the first entry when nothing is selected.
        /// </summary>
        private static readonly Dictionary<DisplaySymbolType, string> ComboItem = new Dictionary<DisplaySymbolType, string>()
        {
            { DisplaySymbolType.Circuit, "回路シンボル" },
            { DisplaySymbolType.Device, "機器シンボル" },
            { DisplaySymbolType.TerminalBlock, "端子台" },
        };

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Layout template only. CreateTreeViews copies its Location, Size and Anchor to each real
        /// tree, then disables and hides it. It is not in _treeViews, so CurrentTreeView and
        /// GetTreeView never return it.
        /// </summary>
        private CustomTreeViewMultiSelect treeView;
        private System.Windows.Forms.RadioButton radioPage;
        private System.Windows.Forms.RadioButton radioLocation;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.RadioButton radioCabinet;
        private System.Windows.Forms.ContextMenuStrip cMenuCabinetProject;
        private System.Windows.Forms.ToolStripMenuItem cMenuAddCabiToProj;
        private System.Windows.Forms.ToolStripMenuItem cMenuAddBoardToProj;
        private System.Windows.Forms.ContextMenuStrip cMenuCabinet;
        private System.Windows.Forms.ToolStripMenuItem cMenuAddBoardToCabi;
        private System.Windows.Forms.ToolStripMenuItem cMenuEditCabiAttr;
        private System.Windows.Forms.ToolStripMenuItem cMenuEraseCabinet;
        private System.Windows.Forms.ContextMenuStrip cMenuBoard;
        private System.Windows.Forms.ToolStripMenuItem cMenuEditBoard;
        private System.Windows.Forms.ToolStripMenuItem cMenuInsertDeviceToBoard;
        private System.Windows.Forms.ToolStripMenuItem cMenuEditBoardAttr;
        private System.Windows.Forms.ToolStripMenuItem cMenuEraseBoard;
        private System.Windows.Forms.ContextMenuStrip cMenuBoardDevice;
        private System.Windows.Forms.ToolStripMenuItem cMenuEraseDevice;
        private System.Windows.Forms.ToolStripMenuItem cMenuEditDeviceAttr;
        private System.Windows.Forms.ContextMenuStrip cMenuCircuitSym;
        private System.Windows.Forms.ToolStripMenuItem cMenuInsertDevice;
        private System.Windows.Forms.ToolStripMenuItem cMenuFolderExpand;
        private System.Windows.Forms.ToolStripMenuItem cMenuFolderCollaspe;
        private System.Windows.Forms.ContextMenuStrip cMenuPageAndLocation;
        private System.Windows.Forms.ToolStripMenuItem cMenuExpand;
        private System.Windows.Forms.ToolStripMenuItem cMenuCollaspe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cMenuExpandCabinet;
        private System.Windows.Forms.ToolStripMenuItem cMenuCollaspeCabinet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cMenuExpandBoard;
        private System.Windows.Forms.ToolStripMenuItem cMenuCollaspeBoard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

        //! DBマネージャ
        internal DBTreeManager DBTreeManager { get; private set; }

        //! 筐体と図面を紐づける場合のコンテキストメニュー。
        public ContextMenuStrip ContextMenuCabinetProject { get { return this.cMenuCabinetProject; } }
        //! 筐体とページで表示した際の筐体に対するコンテキストメニュー。
        public ContextMenuStrip ContextMenuCabinet { get { return this.cMenuCabinet; } }
        //! 筐体とページで表示した際の中板に対するコンテキストメニュー。
        public ContextMenuStrip ContextMenuBoard { get { return this.cMenuBoard; } }
        //! 筐体とページで表示した際の中板の機器シンボルに対するコンテキストメニュー。
        public ContextMenuStrip ContextMenuBoardDevice { get { return this.cMenuBoardDevice; } }
        //! 筐体とページで表示した際の中板の回路シンボルに対するコンテキストメニュー。
        public ContextMenuStrip ContextMenuBoardCircuit { get { return this.cMenuCircuitSym; } }
        //! 上記以外に使用するコンテキストメニュー。
        public ContextMenuStrip ContextMenuPageAndLocation { get { return this.cMenuPageAndLocation; } }

        //! ツリービューの管理用。
        private List<TreeViewContainer> _treeViews = new List<TreeViewContainer>();

        /// <summary>
        /// Designer constructor: no trees are created and DBTreeManager stays null. GetTreeView
        /// therefore returns null for every pair, and CreateTree, SwitchTreeView, ResetTree and the
        /// menu handlers find nothing to act on.
        /// </summary>
        public UserCtrlDBManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Trees are created after InitializeComponent because each copies the template tree's
        /// geometry. They stay empty until UserCtrlDBManager_Load calls CreateTree.
        /// </summary>
        internal UserCtrlDBManager(DBTreeManager dbTreeManager)
        {
            InitializeComponent();
            this.DBTreeManager = dbTreeManager;
            CreateTreeViews();
        }

        /// <summary>
        /// ツリービューの初期化
        /// </summary>
        private void CreateTreeViews()
        {
            this.SuspendLayout();
            try
            {
                // Enum.GetValues yields values in ascending order, so trees are built Page,
                // Location, Cabinet, each with Circuit, Device, TerminalBlock, skipping as below:
                // 3 + 3 + 1 = 7 trees.
                foreach (var grp in Enum.GetValues(typeof(GroupingType)).OfType<GroupingType>())
                {
                    foreach (var symbol in Enum.GetValues(typeof(DisplaySymbolType)).OfType<DisplaySymbolType>())
                    {
                        // The cabinet grouping gets only a device tree. GetTreeView returns null
                        // for the other two cabinet pairs, and SwitchTreeView locks the combo to
                        // Device for that grouping.
                        if (grp == GroupingType.Cabinet && symbol != DisplaySymbolType.Device)
                            continue;

                        CustomTreeViewMultiSelect tree = new CustomTreeViewMultiSelect();
                        // Location trees join node texts with "_" in FullPath, e.g. child "B"
                        // under "A" gives "A_B". ResetTree matches expanded nodes by this path, so
                        // a change here changes which nodes are re-expanded.
                        if (grp == GroupingType.Location)
                            tree.PathSeparator = "_";

                        tree.Location = this.treeView.Location;
                        tree.Size = this.treeView.Size;
                        tree.Anchor = this.treeView.Anchor;
                        // Every tree is a direct child of this control, stacked on the same spot
                        // as the template; only the visible one is seen.
                        this.Controls.Add(tree);

                        tree.Visible = false;
                        tree.ImageList = null;
                        tree.Name = "tree" + grp.ToString() + symbol.ToString();

                        // Same handlers as the template tree: expand and collapse requests go
                        // through CancelExpand, and mouse-down and double-click feed the
                        // double-click handling.
                        tree.BeforeCollapse += new TreeViewCancelEventHandler(this.CancelExpand);
                        tree.BeforeExpand += new TreeViewCancelEventHandler(this.CancelExpand);
                        tree.DoubleClick += new EventHandler(this.treeView_DoubleClick);
                        tree.MouseDown += new MouseEventHandler(this.treeView_MouseDown);
                        tree.MouseUp += new MouseEventHandler(this.treeView_MouseUp);

                        tree.HighlightNodeBackColor = tree.BackColor;
                        // Keeps the selected node drawn while focus is elsewhere, for example
                        // while a context menu is open.
                        tree.HideSelection = false;
                        tree.DrawMode = TreeViewDrawMode.OwnerDrawText;
                        tree.Enabled = true;

                        _treeViews.Add(new TreeViewContainer(tree, grp, symbol));
                    }
                }

                this.treeView.Enabled = false;
                this.treeView.Visible = false;
            }
            finally
            {
                // In finally so layout resumes even if creating a tree throws.
                this.ResumeLayout();
            }
        }

        private void UserCtrlDBManager_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged, so SwitchTreeView already shows a tree here,
            // while it is still empty; CreateTree fills it below.
            this.radioPage.Checked = true;
            this.radioLocation.Checked = false;
            this.radioCabinet.Checked = false;
            // With these members the combo shows the ComboItem texts, and SelectedValue yields the
            // DisplaySymbolType key that SelectedSymbol casts.
            this.comboBoxType.DisplayMember = "Value";
            this.comboBoxType.ValueMember = "Key";
            this.comboBoxType.DataSource = new BindingSource(ComboItem, null);

            // The LT edition offers only the cabinet grouping: cabinet is checked and the other
            // two radios disabled, which through SwitchTreeView also locks the combo to Device.
            if (EVNETO.Common.EVNETOApp.AppConstants.AppEdition == EVNETO.Common.EVNETOApp.AppConstants.eEdition.LT)
            {
                this.radioPage.Checked = false;
                this.radioLocation.Checked = false;
                this.radioCabinet.Checked = true;
                this.radioPage.Enabled = false;
                this.radioLocation.Enabled = false;
            }
            // Fills every tree once. Later refreshes go through ResetTree, which clears nodes
            // first because CreateTree only appends.
            CreateTree();
        }

        public GroupingType SelectedOwner
        {
            get
            {
                // Page is returned when neither the location nor the cabinet radio is checked,
                // e.g. before Load runs.
                var result = GroupingType.Page;
                if (this.radioLocation.Checked)
                    result = GroupingType.Location;
                else if (this.radioCabinet.Checked)
                    result = GroupingType.Cabinet;
                return result;
            }
        }

        public DisplaySymbolType SelectedSymbol
        {
            get
            {
                // SelectedValue is null before the data source is bound; the first ComboItem key
                // is used then, so callers always get a symbol.
                if (this.comboBoxType.SelectedValue == null)
                    return ComboItem.First().Key;
                return (DisplaySymbolType)this.comboBoxType.SelectedValue;
            }
        }

        /// <summary>
        /// Appends DBTreeManager's project nodes to every existing tree, or only to the trees of
        /// targetGroup when one is given. Existing nodes are not cleared, so calling it twice
        /// without clearing adds the nodes twice.
        /// </summary>
        private void CreateTree(GroupingType? targetGroup = null)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"{methodName} Start");

            foreach (var group in Enum.GetValues(typeof(GroupingType)).OfType<GroupingType>())
            {
                if (targetGroup.HasValue && targetGroup.Value != group)
                    continue;

                foreach (var symbol in Enum.GetValues(typeof(DisplaySymbolType)).OfType<DisplaySymbolType>())
                {
                    var tree = GetTreeView(group, symbol);
                    // Skips the cabinet pairs that have no tree.
                    if (tree == null)
                        continue;
                    Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"Create DBManager Tree {group} : {symbol}");
                    //描画を中止する
                    tree.BeginUpdate();

                    //工事情報からツリーの階層構造のノードを作成して追加する
                    var projectNodes = this.DBTreeManager.CreateProjectTreeNodes(group, symbol);
                    // The BeginUpdate/EndUpdate pair around this keeps the tree from repainting
                    // while the nodes are added.
                    tree.Nodes.AddRange(projectNodes.ToArray());

                    tree.EndUpdate();
                }
            }

            Common.EVNETOApp.SystemManager.Instance.LOGGER.Info($"{methodName} End");
        }

        //! ツリービューを全て差し替える。
        public void ResetTree(GroupingType? targetGroup = null)
        {
            // Taken before clearing so the same grouping/symbol tree is shown again after the
            // rebuild; null when the control has no trees.
            var current = this.GetTreeView(this.SelectedOwner, this.SelectedSymbol);
            var expandedPathLookup = new Dictionary<TreeView, List<string>>();
            foreach (var group in Enum.GetValues(typeof(GroupingType)).OfType<GroupingType>())
            {
                if (targetGroup.HasValue && targetGroup.Value != group)
                    continue;

                foreach (var symbol in Enum.GetValues(typeof(DisplaySymbolType)).OfType<DisplaySymbolType>())
                {
                    var tree = GetTreeView(group, symbol);
                    if (tree == null)
                        continue;

                    var allNodes = EVNETO.Common.Utility.ControlUtility.GetAllNodes(tree.Nodes);
                    // Expanded state is kept as FullPath strings because the node objects are
                    // discarded. Distinct keeps one entry when several nodes share a path; all
                    // such nodes are re-expanded later.
                    expandedPathLookup[tree] = allNodes.Where(n => n.IsExpanded).Select(n => n.FullPath).Distinct().ToList();
                    tree?.Nodes.Clear();
                }
            }

            // Only the cleared groups are rebuilt. Trees outside targetGroup keep their nodes and
            // expansion, and get no entry in expandedPathLookup.
            CreateTree(targetGroup);
            // SetCurrentTreeView hides the visible tree and shows current again, moving focus to
            // it.
            SetCurrentTreeView(current);

            foreach (var item in expandedPathLookup)
            {
                var tree = item.Key;
                var nodePath = item.Value;
                // Trees that had no expanded node need no restore.
                if (!nodePath.Any())
                    continue;

                tree.BeginUpdate();
                // Each rebuilt node whose FullPath was expanded before is expanded again; saved
                // paths that no longer exist simply match nothing.
                foreach (var node in EVNETO.Common.Utility.ControlUtility.GetAllNodes(tree.Nodes).Where(n => nodePath.Contains(n.FullPath)))
                {
                    if (!node.IsExpanded)
                    {
                        node.Expand();
                        tree.Invalidate();
                    }
                }
                tree.EndUpdate();

                tree.Invalidate();
            }
        }

        /// <summary>
        /// async void event handler. CancelCommand is awaited first, and a false result drops the
        /// double-click. Otherwise DBTreeManager gets the original sender (the tree) and args.
        /// </summary>
        private async void treeView_DoubleClick(object sender, EventArgs e)
        {
            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.OnDoubleClick(sender, e);
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks is 2 on the second press of a double-click. The flag lets CancelExpand cancel
            // the expand or collapse the tree raises for that double-click.
            this._doubleClicked = e.Clicks == 2;
        }

        private bool _doubleClicked = false;
        /// <summary>
        /// DoubleClick時はブランチを展開しない(Expand通知を始点ノード以外では捨てている）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Expands and collapses not caused by a double-click pass unchanged.
            if (!_doubleClicked)
                return;

            // Only nodes carrying a Tag keep their state. The flag is cleared either way, so only
            // the first expand or collapse after the double-click is affected.
            if (e.Node != null && e.Node.Tag != null)
                e.Cancel = true;

            _doubleClicked = false;
        }

        /// <summary>
        /// 現在表示しているtreeview
        /// </summary>
        private TreeView CurrentTreeView
        {
            // The first visible managed tree. Control.Visible is also false while a parent is
            // hidden, so this can be null before the control is shown, and menu handlers then find
            // no node.
            get { return _treeViews.FirstOrDefault(x => x.Tree.Visible)?.Tree; }
        }
        /// <summary>
        /// A null tree is ignored and the current tree stays. The old tree is disabled and hidden
        /// before the new one is shown, so at most one managed tree is visible; passing the current
        /// tree just hides and reshows it.
        /// </summary>
        private void SetCurrentTreeView(TreeView tv)
        {
            if (tv == null)
                return;

            if (CurrentTreeView != null)
            {
                CurrentTreeView.Enabled = false;
                CurrentTreeView.Visible = false;
            }
            tv.Enabled = true;
            tv.Visible = true;
            tv.Focus();
        }

        public TreeView GetTreeView(GroupingType owner, DisplaySymbolType symbol)
        {
            // Linear search over the containers. Returns null for a cabinet pair other than
            // Device, and for every pair when the trees were never created.
            var container = _treeViews.FirstOrDefault(x => x.Group == owner && x.SymbolType == symbol);
            if (container != null)
            {
                return container.Tree;
            }
            return null;
        }

        /// <summary>
        /// ツリー内のすべてのノードを解析して、projNameのノードを削除する
        /// </summary>
        /// <param name="projName"></param>
        public void RemoveProject(string projName)
        {
            // Only top-level nodes are compared, by exact Text, in every tree, and all matches are
            // removed, including duplicates.
            foreach (var container in _treeViews)
            {
                // Matches are collected first and removed afterwards, since removing from Nodes
                // while enumerating it would break the foreach.
                List<TreeNode> remove = new List<TreeNode>();
                foreach (TreeNode node in container.Tree.Nodes)
                {
                    if (node.Text == projName)
                    {
                        remove.Add(node);
                    }
                }
                foreach (TreeNode node in remove)
                {
                    container.Tree.Nodes.Remove(node);
                }
            }
        }

        /// <summary>
        /// Shared by the three radios' CheckedChanged and the combo's SelectedValueChanged. A radio
        /// switch raises the event twice: once for the button being unchecked, which returns here,
        /// and once for the one being checked.
        /// </summary>
        private void SwitchTreeView(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rButton = sender as RadioButton;
                if (!rButton.Checked)
                {
                    return;
                }

                if (rButton == this.radioCabinet)
                {
                    // The cabinet grouping has only a device tree, so the symbol is forced to
                    // Device and the combo disabled. This assignment raises SelectedValueChanged
                    // when the value changes, re-entering this method with the combo as sender,
                    // which shows the same tree.
                    this.comboBoxType.SelectedValue = DisplaySymbolType.Device;
                    this.comboBoxType.Enabled = false;
                }
                else
                {
                    this.comboBoxType.Enabled = true;
                }
            }

            // The tree comes from the current radio and combo state rather than from sender, so
            // both kinds of event lead to the same choice.
            var tv = GetTreeView(this.SelectedOwner, this.SelectedSymbol);
            if (tv != null)
                SetCurrentTreeView(tv);
        }

        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A menu item's Owner is the context menu strip it sits in; the node is looked up from
        /// that strip.
        /// </summary>
        private TreeNode GetNodeOfContextMenu(ToolStripItem item)
        {
            if (CurrentTreeView == null || item == null)
                return null;

            return GetNodeOfContextMenu(item.Owner);
        }

        private TreeNode GetNodeOfContextMenu(ToolStrip item)
        {
            if (CurrentTreeView == null || item == null)
                return null;

            // The strip's Location is in screen coordinates. PointToClient turns it into tree
            // coordinates, and GetNodeAt returns the node under the menu's top-left corner, or
            // null where there is none.
            return CurrentTreeView.GetNodeAt(CurrentTreeView.PointToClient(item.Location));
        }

        /// <summary>
        /// Every command handler follows this order. Find the node first, and return without
        /// touching the running command if there is none. Then await CommandCanceler.CancelCommand,
        /// stop if it returns false, and finally pass the node to the matching DBTreeManager
        /// method.
        /// </summary>
        private async void cMenuAddCabiToProj_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.AddCabiToProj(node);
        }

        private async void cMenuAddBoardToProj_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.AddBoardToProj(node);
        }

        private async void cMenuAddBoardToCabi_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.AddBoardToCabi(node);
        }

        private async void cMenuEditCabiAttr_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EditCabiAttr(node);
        }

        private async void cMenuEraseCabinet_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EraseCabinet(node);
        }

        private async void cMenuEditBoard_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EditBoard(node);
        }

        private async void cMenuInsertDeviceToBoard_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            // コマンドキャンセル時は処理終了する
            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            //中板の機器シンボル挿入がクリックされた時
            this.DBTreeManager?.InsertDeviceToBoard(node);
        }

        private async void cMenuEditBoardAttr_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EditBoardAttr(node);
        }

        private async void cMenuEraseBoard_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EraseBoard(node);
        }

        private async void cMenuEraseDevice_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EraseDevice(node);
        }

        private async void cMenuInsertDevice_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            // コマンドキャンセル時は処理終了する
            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.InsertDevice(node);
        }

        private async void cMenuEditDeviceAttr_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node == null)
                return;

            if (!await CommandCanceler.CancelCommand())
            {
                return;
            }

            this.DBTreeManager?.EditDeviceAttr(node);
        }

        private void cMenu_Opening(object sender, CancelEventArgs e)
        {
            // Unlike the click handlers, the node may be null here and no command is cancelled.
            // DBTreeManager receives the menu, the cancel args and the node.
            var node = GetNodeOfContextMenu(sender as ToolStrip);

            this.DBTreeManager?.cMenu_Opening(sender, e, node);
        }

        /// <summary>
        /// Shared by every "expand all" item across the menus; ExpandAll opens the node and all its
        /// descendants. No command is cancelled for this.
        /// </summary>
        private void cMenuFolderExpand_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node != null)
                node.ExpandAll();
        }

        /// <summary>
        /// Shared by every "collapse" item across the menus, with the same node lookup as expand.
        /// </summary>
        private void cMenuFolderCollapse_Click(object sender, EventArgs e)
        {
            var node = GetNodeOfContextMenu(sender as ToolStripItem);
            if (node != null)
                node.Collapse();
        }

        protected override void Dispose(bool disposing)
        {
            // The context menus were created with components as their container, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three radios and the combo all report to SwitchTreeView, every
        /// context menu's Opening goes to cMenu_Opening, and the expand and collapse items share
        /// the two folder handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioPage = new System.Windows.Forms.RadioButton();
            this.radioLocation = new System.Windows.Forms.RadioButton();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.radioCabinet = new System.Windows.Forms.RadioButton();
            this.treeView = new CustomTreeViewMultiSelect();
            this.cMenuCabinetProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuAddCabiToProj = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuAddBoardToProj = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuFolderExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuFolderCollaspe = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuCabinet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuAddBoardToCabi = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditCabiAttr = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEraseCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuBoard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuEditBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuInsertDeviceToBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditBoardAttr = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEraseBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuBoardDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuEraseDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditDeviceAttr = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuCircuitSym = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuInsertDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuPageAndLocation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuCollaspe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuExpandCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuCollaspeCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuExpandBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuCollaspeBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuCabinetProject.SuspendLayout();
            this.cMenuCabinet.SuspendLayout();
            this.cMenuBoard.SuspendLayout();
            this.cMenuBoardDevice.SuspendLayout();
            this.cMenuCircuitSym.SuspendLayout();
            this.cMenuPageAndLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioPage
            // 
            this.radioPage.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioPage.Location = new System.Drawing.Point(3, 3);
            this.radioPage.Name = "radioPage";
            this.radioPage.Size = new System.Drawing.Size(50, 24);
            this.radioPage.TabIndex = 1;
            this.radioPage.TabStop = true;
            this.radioPage.Text = "ページ";
            this.radioPage.UseVisualStyleBackColor = true;
            this.radioPage.CheckedChanged += new System.EventHandler(this.SwitchTreeView);
            // 
            // radioLocation
            // 
            this.radioLocation.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioLocation.Location = new System.Drawing.Point(59, 3);
            this.radioLocation.Name = "radioLocation";
            this.radioLocation.Size = new System.Drawing.Size(68, 24);
            this.radioLocation.TabIndex = 1;
            this.radioLocation.TabStop = true;
            this.radioLocation.Text = "ロケーション";
            this.radioLocation.UseVisualStyleBackColor = true;
            this.radioLocation.CheckedChanged += new System.EventHandler(this.SwitchTreeView);
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(3, 33);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(169, 20);
            this.comboBoxType.TabIndex = 2;
            this.comboBoxType.SelectedValueChanged += new System.EventHandler(this.SwitchTreeView);
            // 
            // radioCabinet
            // 
            this.radioCabinet.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioCabinet.Location = new System.Drawing.Point(133, 3);
            this.radioCabinet.Name = "radioCabinet";
            this.radioCabinet.Size = new System.Drawing.Size(39, 24);
            this.radioCabinet.TabIndex = 1;
            this.radioCabinet.TabStop = true;
            this.radioCabinet.Text = "外形";
            this.radioCabinet.UseVisualStyleBackColor = true;
            this.radioCabinet.CheckedChanged += new System.EventHandler(this.SwitchTreeView);
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.HighlightNodeBackColor = System.Drawing.Color.LavenderBlush;
            this.treeView.HighlightNodeForeColor = System.Drawing.Color.Red;
            this.treeView.Location = new System.Drawing.Point(3, 59);
            this.treeView.Name = "treeView";
            this.treeView.SelectedNodes = new List<TreeNode>();
            this.treeView.Size = new System.Drawing.Size(169, 168);
            this.treeView.TabIndex = 0;
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.CancelExpand);
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.CancelExpand);
            this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // cMenuCabinetProject
            // 
            this.cMenuCabinetProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuAddCabiToProj,
            this.cMenuAddBoardToProj,
            this.toolStripSeparator7,
            this.cMenuFolderExpand,
            this.cMenuFolderCollaspe});
            this.cMenuCabinetProject.Name = "contextMenuCabinet";
            this.cMenuCabinetProject.Size = new System.Drawing.Size(181, 120);
            this.cMenuCabinetProject.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuAddCabiToProj
            // 
            this.cMenuAddCabiToProj.Name = "cMenuAddCabiToProj";
            this.cMenuAddCabiToProj.Size = new System.Drawing.Size(151, 22);
            this.cMenuAddCabiToProj.Text = "筐体追加";
            this.cMenuAddCabiToProj.Click += new System.EventHandler(this.cMenuAddCabiToProj_Click);
            // 
            // cMenuAddBoardToProj
            // 
            this.cMenuAddBoardToProj.Name = "cMenuAddBoardToProj";
            this.cMenuAddBoardToProj.Size = new System.Drawing.Size(151, 22);
            this.cMenuAddBoardToProj.Text = "中板追加";
            this.cMenuAddBoardToProj.Click += new System.EventHandler(this.cMenuAddBoardToProj_Click);
            // 
            // cMenuFolderExpand
            // 
            this.cMenuFolderExpand.Name = "cMenuFolderExpand";
            this.cMenuFolderExpand.Size = new System.Drawing.Size(151, 22);
            this.cMenuFolderExpand.Text = "すべて展開";
            this.cMenuFolderExpand.Click += new System.EventHandler(this.cMenuFolderExpand_Click);
            // 
            // cMenuFolderCollaspe
            // 
            this.cMenuFolderCollaspe.Name = "cMenuFolderCollaspe";
            this.cMenuFolderCollaspe.Size = new System.Drawing.Size(151, 22);
            this.cMenuFolderCollaspe.Text = "すべて折りたたむ";
            this.cMenuFolderCollaspe.Click += new System.EventHandler(this.cMenuFolderCollapse_Click);
            this.cMenuFolderExpand.Name = "cMenuFolderExpand";
            this.cMenuFolderExpand.Size = new System.Drawing.Size(180, 22);
            this.cMenuFolderExpand.Text = "すべて展開";
            this.cMenuFolderExpand.Click += new System.EventHandler(this.cMenuFolderExpand_Click);
            this.cMenuFolderCollaspe.Name = "cMenuFolderCollaspe";
            this.cMenuFolderCollaspe.Size = new System.Drawing.Size(180, 22);
            this.cMenuFolderCollaspe.Text = "すべて折りたたむ";
            this.cMenuFolderCollaspe.Click += new System.EventHandler(this.cMenuFolderCollapse_Click);
            // 
            // cMenuCabinet
            // 
            this.cMenuCabinet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuAddBoardToCabi,
            this.cMenuEditCabiAttr,
            this.cMenuEraseCabinet,
            this.toolStripSeparator1,
            this.cMenuExpandCabinet,
            this.cMenuCollaspeCabinet});
            this.cMenuCabinet.Name = "cMenuCabinet";
            this.cMenuCabinet.Size = new System.Drawing.Size(152, 120);
            this.cMenuCabinet.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuAddBoardToCabi
            // 
            this.cMenuAddBoardToCabi.Name = "cMenuAddBoardToCabi";
            this.cMenuAddBoardToCabi.Size = new System.Drawing.Size(151, 22);
            this.cMenuAddBoardToCabi.Text = "中板追加";
            this.cMenuAddBoardToCabi.Click += new System.EventHandler(this.cMenuAddBoardToCabi_Click);
            // 
            // cMenuEditCabiAttr
            // 
            this.cMenuEditCabiAttr.Name = "cMenuEditCabiAttr";
            this.cMenuEditCabiAttr.Size = new System.Drawing.Size(151, 22);
            this.cMenuEditCabiAttr.Text = "属性編集";
            this.cMenuEditCabiAttr.Click += new System.EventHandler(this.cMenuEditCabiAttr_Click);
            // 
            // cMenuEraseCabinet
            // 
            this.cMenuEraseCabinet.Name = "cMenuEraseCabinet";
            this.cMenuEraseCabinet.Size = new System.Drawing.Size(151, 22);
            this.cMenuEraseCabinet.Text = "削除";
            this.cMenuEraseCabinet.Click += new System.EventHandler(this.cMenuEraseCabinet_Click);
            // 
            // cMenuBoard
            // 
            this.cMenuBoard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuEditBoard,
            this.cMenuInsertDeviceToBoard,
            this.cMenuEditBoardAttr,
            this.cMenuEraseBoard,
            this.toolStripSeparator2,
            this.cMenuExpandBoard,
            this.cMenuCollaspeBoard});
            this.cMenuBoard.Name = "cMenuBoard";
            this.cMenuBoard.Size = new System.Drawing.Size(162, 142);
            this.cMenuBoard.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuEditBoard
            // 
            this.cMenuEditBoard.Name = "cMenuEditBoard";
            this.cMenuEditBoard.Size = new System.Drawing.Size(161, 22);
            this.cMenuEditBoard.Text = "編集開始";
            this.cMenuEditBoard.Click += new System.EventHandler(this.cMenuEditBoard_Click);
            // 
            // cMenuInsertDeviceToBoard
            // 
            this.cMenuInsertDeviceToBoard.Name = "cMenuInsertDeviceToBoard";
            this.cMenuInsertDeviceToBoard.Size = new System.Drawing.Size(161, 22);
            this.cMenuInsertDeviceToBoard.Text = "機器シンボル挿入";
            this.cMenuInsertDeviceToBoard.Click += new System.EventHandler(this.cMenuInsertDeviceToBoard_Click);
            // 
            // cMenuEditBoardAttr
            // 
            this.cMenuEditBoardAttr.Name = "cMenuEditBoardAttr";
            this.cMenuEditBoardAttr.Size = new System.Drawing.Size(161, 22);
            this.cMenuEditBoardAttr.Text = "属性編集";
            this.cMenuEditBoardAttr.Click += new System.EventHandler(this.cMenuEditBoardAttr_Click);
            // 
            // cMenuEraseBoard
            // 
            this.cMenuEraseBoard.Name = "cMenuEraseBoard";
            this.cMenuEraseBoard.Size = new System.Drawing.Size(161, 22);
            this.cMenuEraseBoard.Text = "削除";
            this.cMenuEraseBoard.Click += new System.EventHandler(this.cMenuEraseBoard_Click);
            // 
            // cMenuBoardDevice
            // 
            this.cMenuBoardDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuEraseDevice,
            this.cMenuEditDeviceAttr});
            this.cMenuBoardDevice.Name = "cMenuBoardDevice";
            this.cMenuBoardDevice.Size = new System.Drawing.Size(123, 48);
            this.cMenuBoardDevice.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuEraseDevice
            // 
            this.cMenuEraseDevice.Name = "cMenuEraseDevice";
            this.cMenuEraseDevice.Size = new System.Drawing.Size(122, 22);
            this.cMenuEraseDevice.Text = "削除";
            this.cMenuEraseDevice.Click += new System.EventHandler(this.cMenuEraseDevice_Click);
            // 
            // cMenuEditDeviceAttr
            // 
            this.cMenuEditDeviceAttr.Name = "cMenuEditDeviceAttr";
            this.cMenuEditDeviceAttr.Size = new System.Drawing.Size(122, 22);
            this.cMenuEditDeviceAttr.Text = "属性編集";
            this.cMenuEditDeviceAttr.Click += new System.EventHandler(this.cMenuEditDeviceAttr_Click);
            // 
            // cMenuCircuitSym
            // 
            this.cMenuCircuitSym.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuInsertDevice});
            this.cMenuCircuitSym.Name = "cMenuCircuitSym";
            this.cMenuCircuitSym.Size = new System.Drawing.Size(162, 26);
            this.cMenuCircuitSym.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuInsertDevice
            // 
            this.cMenuInsertDevice.Name = "cMenuInsertDevice";
            this.cMenuInsertDevice.Size = new System.Drawing.Size(161, 22);
            this.cMenuInsertDevice.Text = "機器シンボル挿入";
            this.cMenuInsertDevice.Click += new System.EventHandler(this.cMenuInsertDevice_Click);
            // 
            // cMenuPageAndLocation
            // 
            this.cMenuPageAndLocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuExpand,
            this.cMenuCollaspe});
            this.cMenuPageAndLocation.Name = "cMenuPageAndLocation";
            this.cMenuPageAndLocation.Size = new System.Drawing.Size(181, 70);
            this.cMenuPageAndLocation.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuExpand
            // 
            this.cMenuExpand.Name = "cMenuExpand";
            this.cMenuExpand.Size = new System.Drawing.Size(180, 22);
            this.cMenuExpand.Text = "すべて展開";
            this.cMenuExpand.Click += new System.EventHandler(this.cMenuFolderExpand_Click);
            // 
            // cMenuCollaspe
            // 
            this.cMenuCollaspe.Name = "cMenuCollaspe";
            this.cMenuCollaspe.Size = new System.Drawing.Size(180, 22);
            this.cMenuCollaspe.Text = "すべて折りたたむ";
            this.cMenuCollaspe.Click += new System.EventHandler(this.cMenuFolderCollapse_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(148, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // cMenuExpandCabinet
            // 
            this.cMenuExpandCabinet.Name = "cMenuExpandCabinet";
            this.cMenuExpandCabinet.Size = new System.Drawing.Size(151, 22);
            this.cMenuExpandCabinet.Text = "すべて展開";
            this.cMenuExpandCabinet.Click += new System.EventHandler(this.cMenuFolderExpand_Click);
            // 
            // cMenuCollaspeCabinet
            // 
            this.cMenuCollaspeCabinet.Name = "cMenuCollaspeCabinet";
            this.cMenuCollaspeCabinet.Size = new System.Drawing.Size(151, 22);
            this.cMenuCollaspeCabinet.Text = "すべて折りたたむ";
            this.cMenuCollaspeCabinet.Click += new System.EventHandler(this.cMenuFolderCollapse_Click);
            // 
            // cMenuExpandBoard
            // 
            this.cMenuExpandBoard.Name = "cMenuExpandBoard";
            this.cMenuExpandBoard.Size = new System.Drawing.Size(161, 22);
            this.cMenuExpandBoard.Text = "すべて展開";
            this.cMenuExpandBoard.Click += new System.EventHandler(this.cMenuFolderExpand_Click);
            // 
            // cMenuCollaspeBoard
            // 
            this.cMenuCollaspeBoard.Name = "cMenuCollaspeBoard";
            this.cMenuCollaspeBoard.Size = new System.Drawing.Size(161, 22);
            this.cMenuCollaspeBoard.Text = "すべて折りたたむ";
            this.cMenuCollaspeBoard.Click += new System.EventHandler(this.cMenuFolderCollapse_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // UserCtrlDBManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.radioCabinet);
            this.Controls.Add(this.radioLocation);
            this.Controls.Add(this.radioPage);
            this.Name = "UserCtrlDBManager";
            this.Size = new System.Drawing.Size(198, 230);
            this.Load += new System.EventHandler(this.UserCtrlDBManager_Load);
            this.cMenuCabinetProject.ResumeLayout(false);
            this.cMenuCabinet.ResumeLayout(false);
            this.cMenuBoard.ResumeLayout(false);
            this.cMenuBoardDevice.ResumeLayout(false);
            this.cMenuCircuitSym.ResumeLayout(false);
            this.cMenuPageAndLocation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //! ツリービューと表示種別の組
        private class TreeViewContainer
        {
            /// <summary>
            /// Pairs a tree with its grouping and symbol type, which GetTreeView uses as the lookup
            /// key; the properties are set only in the constructor.
            /// </summary>
            public DisplaySymbolType SymbolType { get; private set; }
            public GroupingType Group { get; private set; }
            public TreeView Tree { get; private set; }

            public TreeViewContainer(TreeView tv, GroupingType group, DisplaySymbolType symbol)
            {
                Tree = tv;
                Group = group;
                SymbolType = symbol;
            }
        }

        public enum DisplaySymbolType
        {
            /// <summary>
            /// These numeric values set the order in which Enum.GetValues yields the types, and so
            /// the order trees are built, filled and cleared.
            /// </summary>
            Circuit = 0,
            Device = 1,
            TerminalBlock = 2,
        }

        public enum GroupingType
        {
            /// <summary>
            /// Chosen by the three radios; Cabinet is the only grouping limited to Device symbols.
            /// </summary>
            Page = 0,
            Location = 1,
            Cabinet = 2,
        }
    }
}
