/*
 * A panel with a tree of saved named views for one viewport, where selecting a node by user action
 * applies that view. The tree is built when the panel's own viewport opens, a default view node is
 * set up after it, and the tree is removed when the viewport closes. SetViewport swaps viewports
 * through that close-then-open pair. m_weCausedChange lets OnViewChangeJournalled tell changes the
 * panel caused, by applying a view or inserting the default node, from outside ones. Outside
 * changes clear the tree selection so that no named view stays highlighted after the view changes
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Bentley.DgnPlatform.DgnEC;
using Bentley.ECObjects.Instance;
using Bentley.Interop.MicroStationDGN;
using Bentley.UI.Controls.WinForms;
using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Schema.ClassDef;
using Bentley.ECObjects.Schema.PropertyDef;
using Bentley.Geometry;
using Bentley.DgnPlatform.Tools;

namespace Bentley.DgnPlatform
    {
    //=======================================================================================
    //! A panel containing a tree control that displays saved Named Views.
    //! This panel is meant to be used with the DgnViewExplorePanel class.
    //! @see DgnViewExplorePanel
    //=======================================================================================
#pragma warning disable 0618
    public partial class NamedViewPanel : Panel, ISubPanel, IDgnViewMonitor
        {
        private TreeView            m_treeView;
        private ContextMenu         m_contextMenu;

        unsafe private IndexedViewport*  m_viewport;
        private ImageList           m_imageList;
        /// <summary>
        /// Null until ViewMap is first read.
        /// </summary>
        unsafe private BeNamedViews* m_defaultViews;
        private Dictionary<UInt64, UInt64>  m_clipIdMap;

        /// <summary>
        /// On first access, allocates unmanaged memory the size of BeNamedViews with
        /// Marshal.AllocHGlobal and writes a default-constructed value into it. Later reads return
        /// the same pointer.
        /// </summary>
        unsafe private BeNamedViews* ViewMap
            {
            get      
                {
                if (m_defaultViews == null)
                    {
                    m_defaultViews = (BeNamedViews*) Marshal.AllocHGlobal (sizeof (BeNamedViews));
                    *m_defaultViews = new BeNamedViews();
                    }
                return m_defaultViews;
                }
            }

        unsafe public NamedViewPanel()
            :
            this(null)
            {
            }

        /// <summary>
        /// Set when the panel applies a view or inserts the default node, and reset by the next
        /// journalled view change.
        /// </summary>
        bool m_weCausedChange = false;

        unsafe public NamedViewPanel(IndexedViewport* viewport)
            :
            base()
            {
            InitializeComponent (viewport);
            }

        #region ISubPanel Members

        /// <summary>
        /// Identifies the sub panel with a specific name.
        /// </summary>
        /// <remarks>
        /// This is a name that is not localized. It should uniquely identify the sub panel.
        /// </remarks>
        public virtual String Name
            {
            get { return "NamedViews"; }
            }

        /// <summary>
        /// This is the name that will be displayed as the tab label for the 
        /// sub panel in the Explore Control
        /// </summary>
        /// <remarks>
        /// This name is not unique, it is the label displayed on the tab for the subpanel
        /// </remarks>
        public virtual String DisplayLabel
            {
            get { return Localization.GetLocalizedString("Views"); }
            }

        public virtual Int32 Priority
            {
            // ModelPanel returns 1000 for the same property.
            get{ return 950;}
            }

        /// <summary>
        /// Gets the panel as a panel object.
        /// </summary>
        public virtual Panel Panel
            {
            get { return this; }
            }

        #region IDgnViewMonitor

        /// <summary>
        /// Ignores None changes. While the flag is true, one journalled change resets it and keeps
        /// the selection, so only the first such change is absorbed. Any later change clears the
        /// selected node.
        /// </summary>
        unsafe public virtual void OnViewChangeJournalled(Viewport* viewport, ViewChangeType changeType)
            {
            TreeView treeView = m_treeView;
            if (null != treeView && ViewChangeType.None != changeType)
                {
                if (m_weCausedChange)
                    m_weCausedChange = false;
                else
                    treeView.SelectedNode = null;
                }
            }

        /// <summary>
        /// Works like ModelPanel's version, but also brings the tree to the front and adds the
        /// default view node after layout resumes. A null viewport, a foreign viewport, or an
        /// existing tree makes the call do nothing.
        /// </summary>
        unsafe public virtual void OnViewOpen(Viewport* viewport)
            {
            if (null != viewport)
                {
                Viewport* mgdViewport = (Viewport*) m_viewport;

                if (viewport == mgdViewport && null == m_treeView)
                    {
                    DgnModel* model = mgdViewport->GetRootModel();
                    CreateTreeView(model);

                    SuspendLayout();
                    m_treeView.Size = this.Size;
                    Controls.Add(m_treeView);
                    // Index 0 is the front of the z-order among the panel's child controls.
                    Controls.SetChildIndex(m_treeView, 0);
                    ResumeLayout();
                    InitializeDefaultViewNode();
                    }
                }
            }

        /// <summary>
        /// Removes the tree only when the call is for this panel's viewport. A later OnViewOpen
        /// then builds a fresh tree.
        /// </summary>
        unsafe public virtual void OnViewClose(Viewport* viewport)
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
        #endregion

        #region Public Methods

        unsafe public IndexedViewport* Viewport
            {
            get { return m_viewport; }
            }

        /// <summary>
        /// OnViewClose runs with the old pointer and OnViewOpen with the new one. Passing null
        /// leaves the panel without a tree.
        /// </summary>
        unsafe public void SetViewport(IndexedViewport* viewport)
            {
            OnViewClose((Viewport*) m_viewport);
            m_viewport = viewport;
            OnViewOpen((Viewport*) m_viewport);
            }

        /// <summary>
        /// Inserting at index 0 puts the default view first. Setting the flag stops the next
        /// journalled change from clearing the selection.
        /// </summary>
        unsafe public void CreateDefaultViewTreeNode(NamedView* namedViewP)
            {
            NamedViewTreeNode node = new NamedViewTreeNode(ContextMenu, namedViewP, this);
            m_treeView.Nodes.Insert(0, node);
            m_weCausedChange = true;
            }

        /// <summary>
        /// Applies the named view only for user-driven selections. The flag is true during
        /// ApplyNamedView, so a change journalled within that call keeps the selection. It is reset
        /// afterwards whether or not the node was a NamedViewTreeNode.
        /// </summary>
        public void AfterSelect(object sender, TreeViewEventArgs eventArgs)
            {
            if (TreeViewAction.Unknown != eventArgs.Action) // not generated when tree state loaded from file
                {
                m_weCausedChange = true;
                NamedViewTreeNode treeNode = eventArgs.Node as NamedViewTreeNode;
                if (null != treeNode)
                    treeNode.ApplyNamedView();
                m_weCausedChange = false;
                }
            }
        #endregion Public Methods

#pragma warning restore 0618

        /// <summary>
        /// The clip map is created first. m_viewport is still null at the first OnViewOpen call, so
        /// that call returns at once, and SetViewport then builds the tree for the given viewport.
        /// </summary>
        unsafe public void InitializeComponent(IndexedViewport* viewport)
            {
            m_clipIdMap = new Dictionary<UInt64,UInt64>();
            Dock = DockStyle.Fill;
            OnViewOpen((Viewport*) m_viewport);
            SetViewport(viewport);
            }

        /// <summary>
        /// When disposing, the tree is removed first, and the finally block guarantees that
        /// base.Dispose still runs if OnViewClose throws.
        /// </summary>
        unsafe protected override void Dispose(bool b)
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
