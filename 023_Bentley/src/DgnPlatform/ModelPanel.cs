/*
 * A table-layout panel with a model combo box in its top row and, below it, a tree of model
 * references and levels for one viewport. The tree is built when the panel's own viewport opens
 * and removed when it closes. SetViewport swaps viewports by closing the old one and then opening
 * the new one. Clicking a node's check box changes display state either for that node alone or,
 * when the clicked node is part of the multi-selection, for every selected node, in separate
 * passes for levels and for other nodes. m_weCausedChange is set during such a batch so that
 * OnViewChangeJournalled does not refresh nodes for level-display changes the panel itself
 * produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using Bentley.Interop.MicroStationDGN;
using Bentley.UI.Controls.WinForms;

namespace Bentley.DgnPlatform
{
    public partial class ModelPanel : TableLayoutPanel, ISubPanel, IDgnViewMonitor
    {
        private ModelComboBox       m_modelComboBox;
        private DoubleClickDisabledTreeView m_treeView;
        private ContextMenu         m_contextMenu;

        /// <summary>
        /// Viewport whose root model feeds the tree. It stays null until a viewport is supplied,
        /// and every view callback compares its argument against this pointer, so events for other
        /// viewports are ignored.
        /// </summary>
        unsafe private IndexedViewport*  m_viewport;
        private ImageList           m_imageList;
        /// <summary>
        /// True only while HandleBeforeCheckEvent applies a batch of selected-node changes.
        /// </summary>
        private bool                m_weCausedChange;

        /// <summary>
        /// Passes null, so the panel has only the combo box and no tree until SetViewport supplies
        /// a viewport.
        /// </summary>
        unsafe public ModelPanel()
            :
            this(null)
        {
        }

        unsafe public ModelPanel(IndexedViewport* viewport)
            :
            base()
        {
            InitializeComponent(viewport);
        }

        public virtual string Name
        {
            get { return "Model"; }
        }

        public virtual string DisplayLabel
        {
            get { return Localization.GetLocalizedString("Models"); }
        }

        public virtual int Priority
        {
            // NamedViewPanel returns 950 for the same property.
            get { return 1000; }
        }

        public virtual Panel Panel
        {
            get { return this; }
        }

        /// <summary>
        /// Write-only. HandleBeforeCheckEvent sets it around a batch and OnViewChangeJournalled
        /// reads the field.
        /// </summary>
        public bool WeCausedChange
        {
            set { m_weCausedChange = value; }
        }

        #region ISubPanel Methods
        /// <summary>
        /// Refreshes node check states from the viewport, but only for changes on this panel's own
        /// viewport that include LevelDisplay, and only while no batch from this panel is running.
        /// Only the tree's top-level nodes are visited in this loop.
        /// </summary>
        unsafe public virtual void OnViewChangeJournalled (Viewport* viewport, ViewChangeType changeType)
            {
            if (viewport == m_viewport)
                {
                // The local copy means the null check and the loop both use the same tree
                // reference.
                DoubleClickDisabledTreeView treeView = m_treeView;

                // changeType is a flag set, so the bitwise test matches any change that includes
                // LevelDisplay among other flags.
                if ( null != treeView && 0 != (changeType & ViewChangeType.LevelDisplay) && !m_weCausedChange)
                    foreach (TreeNode treeNode in treeView.Nodes)
                        {
                        // A top-level node may be a level node or a model-ref node, and each kind
                        // refreshes through its own method.
                        LevelTreeNode levelTreeNode = treeNode as LevelTreeNode;
                        if (null != levelTreeNode)
                            levelTreeNode.UpdateState(viewport);

                        ModelRefTreeNode modelRefTreeNode = treeNode as ModelRefTreeNode;
                        if (null != modelRefTreeNode)
                            modelRefTreeNode.UpdateLevelState(viewport);
                        }
                }
            }

        /// <summary>
        /// Builds the tree only the first time this panel's viewport opens. A null viewport,
        /// another viewport, or an already built tree makes the call do nothing, so a repeated call
        /// is harmless.
        /// </summary>
        unsafe public virtual void OnViewOpen (Viewport* viewport)
            {
            if (null != viewport)
                {
                Viewport* mgdViewport = (Viewport*) m_viewport;
                if (viewport == mgdViewport && null == m_treeView)
                    {
                    DgnModel* model = mgdViewport->GetRootModel();
                    CreateTreeView(model);
                    // The combo box gets the same root model that the tree was built from.
                    m_modelComboBox.SetRootModel(model);

                    SuspendLayout();
                    // The tree is sized to the panel before it is added, and layout is suspended
                    // so that the resize and the add are laid out once.
                    m_treeView.Size = this.Size;
                    Controls.Add(m_treeView);
                    ResumeLayout();
                    }
                }
            }

        /// <summary>
        /// Removes only the tree and keeps the combo box. Because m_treeView becomes null, a later
        /// OnViewOpen for the same viewport builds a new tree.
        /// </summary>
        unsafe public virtual void OnViewClose (Viewport* viewport)
            {
            if (viewport == m_viewport && null != m_treeView)
                {
                SuspendLayout();
                Controls.Remove(m_treeView);
                m_treeView = null;
                ResumeLayout();
                }
            }
        #endregion

        #region Public Methods
        unsafe public IndexedViewport* Viewport
        {
            get { return m_viewport; }
        }

        /// <summary>
        /// The order matters. OnViewClose must run while m_viewport still holds the old pointer to
        /// pass its equality check, and OnViewOpen must run after the swap. Switching from A to B
        /// removes A's tree, clears the combo box's root model, then builds B's tree. Passing null
        /// leaves the panel with no tree.
        /// </summary>
        unsafe public void SetViewport(IndexedViewport* viewport)
            {
            OnViewClose((Viewport*) m_viewport);
            m_viewport = viewport;
            m_modelComboBox.SetRootModel(null);
            OnViewOpen((Viewport*) m_viewport);
            }

        /// <summary>
        /// Fills a model-ref node's children just before it expands. Other node kinds expand
        /// unchanged.
        /// </summary>
        public void HandleBeforeExpandEvent(object sender, TreeViewCancelEventArgs eventArgs)
            {
            ModelRefTreeNode treeNode = eventArgs.Node as ModelRefTreeNode;
            if (null != treeNode)
                treeNode.Populate();
            }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Decides whether a click is handled for the single clicked node or for the whole
        /// selection.
        /// </summary>
        public bool SelectionIncludesCheckedNode(TreeNode checkedTreeNode)
            {
            foreach (TreeNode treeNode in m_treeView.SelectedNodes)
                {
                if (checkedTreeNode == treeNode)
                    return true;
                }
            return false;
            }

        /// <summary>
        /// One pass over the sorted selection. It changes only level nodes when doLevels is true,
        /// or only non-level nodes when it is false. Nodes already at newState and nodes that are
        /// not UIPanelTreeNode are skipped. Returns true if any node changed.
        /// </summary>
        private bool OperateOnSelectedNodes(bool doLevels, bool newState, TreeNode[] sortedNodes, TreeViewCancelEventArgs eventArgs, UIPanelTreeNode checkedTreeNode)
            {
            bool somethingChanged = false;

            for (int nodeNum = 0; nodeNum < sortedNodes.Length; nodeNum++)
                {
                TreeNode treeNode = sortedNodes [nodeNum];
                UIPanelTreeNode uiTreeNode = treeNode as UIPanelTreeNode;
                if (null != uiTreeNode)
                    {
                    if ((doLevels == (null != uiTreeNode as LevelTreeNode))  && 
                        (newState != treeNode.Checked))
                        {
                        if (!uiTreeNode.CanChangeDisplayState())
                            {
                            // want to see if clicked node's state is able to be changed
                            // if it cannot, cancel operation on everything
                            if (uiTreeNode == checkedTreeNode)
                                eventArgs.Cancel = true;
                            }
                        else
                            {
                            // The batch path passes true as the first argument. The single-node
                            // path in HandleBeforeCheckEvent passes false.
                            uiTreeNode.DoChangeDisplayState(true, newState);
                            // Setting Checked from code raises BeforeCheck with
                            // TreeViewAction.Unknown, which HandleBeforeCheckEvent ignores, so
                            // these assignments do not start new batches.
                            if (uiTreeNode != checkedTreeNode) 
                                // don't want to recurse on clicked node...
                                treeNode.Checked = newState;

                            somethingChanged = true;
                            }
                        }
                    }
                }

            return somethingChanged;
            }

        /// <summary>
        /// Runs before the tree commits a check-box change. Cancelling the event leaves the clicked
        /// node's check box as it was.
        /// </summary>
        unsafe public void HandleBeforeCheckEvent(object sender, TreeViewCancelEventArgs eventArgs)
            {
            if (TreeViewAction.Unknown != eventArgs.Action) // not generated when tree state loaded from file
                {
                UIPanelTreeNode checkedTreeNode = eventArgs.Node as UIPanelTreeNode;
                if (null != checkedTreeNode)
                    {
                    // In BeforeCheck, Checked still holds the old value, so the requested state is
                    // its inverse.
                    bool newState = !checkedTreeNode.Checked;

                    // If the clicked node is not selected, only that node changes and the rest of
                    // the selection is left alone.
                    if (!SelectionIncludesCheckedNode(checkedTreeNode))
                        {
                        if (!checkedTreeNode.CanChangeDisplayState())
                            eventArgs.Cancel = true;
                        else
                            checkedTreeNode.DoChangeDisplayState(false, newState);
                        }
                    else
                        {
                        WeCausedChange = true;
                        TreeNode[] sortedNodes = new TreeNode[m_treeView.SelectedNodes.Count];
                        m_treeView.SelectedNodes.CopyTo(sortedNodes, 0);
                        // Both passes below walk this same ordering.
                        Array.Sort(sortedNodes, new NodeDepthComparer(newState));
                        bool somethingChanged;
                        // When turning on, non-level nodes such as model refs are switched first
                        // and levels second. For example, with model ref M and its level L both
                        // selected, M is turned on before L. Only the level pass's result decides
                        // whether a notification is posted.
                        if (newState)
                            {
                            OperateOnSelectedNodes(false, newState, sortedNodes, eventArgs, checkedTreeNode);
                            somethingChanged = OperateOnSelectedNodes(true, newState, sortedNodes, eventArgs, checkedTreeNode);
                            }
                        else
                            {
                            // in turning off, have to turn off levels before turning off their parent model refs
                            somethingChanged = OperateOnSelectedNodes(true, false, sortedNodes, eventArgs, checkedTreeNode);
                            OperateOnSelectedNodes(false, false, sortedNodes, eventArgs, checkedTreeNode);
                            }

                        if (somethingChanged)
                            {
                            // One message is posted for the whole batch, not one per node.
                            DialogItemMessage.Post(Viewport->GetDgnNotifyEventHandlerP());
                            }

                        WeCausedChange = false;

                        //  Ignore 'only draw attached views' while this operation is in progress.
                        ViewInfo.DoNotUpdateModelRefDisplayStack (Viewport, 500);
                        }
                    }
                }
            }
        #endregion

        /// <summary>
        /// Lays out a single full-width column with an auto-height row 0 for the combo box and a
        /// row 1 that takes the remaining height for the tree. SetViewport runs inside suspended
        /// layout, and the final OnViewOpen does nothing if the tree was already built.
        /// </summary>
        unsafe public void InitializeComponent(IndexedViewport* viewport)
            {
            m_weCausedChange = false;
            Dock = DockStyle.Fill;
            ColumnCount = 1;
            RowCount = 2;

            ColumnStyle col = new ColumnStyle();
            col.SizeType = SizeType.Percent;
            col.Width    = 100;
            ColumnStyles.Add(col);
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            m_modelComboBox = new ModelComboBox(null, this, Images);

            SuspendLayout();
            Controls.Add(m_modelComboBox, 0, 0);
            SetViewport(viewport);
            ResumeLayout();

            OnViewOpen((Viewport*) m_viewport);
            }

        /// <summary>
        /// When disposing, the tree is removed before base disposal, and the finally block makes
        /// base.Dispose run even if OnViewClose throws. The finalizer path does no viewport work.
        /// </summary>
        unsafe protected override void Dispose (bool b)
            {
            if (b)
                {
                try
                    {
                    OnViewClose((Viewport*) m_viewport);
                    }
                finally
                    {
                    base.Dispose(true);
                    }
                }
            else
                base.Dispose(false);
            }
        }
    }
