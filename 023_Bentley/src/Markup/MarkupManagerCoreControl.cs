using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.UI.Controls.WinForms;
using System.Collections.Specialized;
using Bentley.UI.Drawing;

namespace Bentley.Markup
{
    /// <summary>
    /// Core control for the markup manager
    /// </summary>
    public class MarkupManagerCoreControl : UserControl
    {
        // Interface that the containing user Control/Form is expected to provide for the core control to function

        IMarkupManagerController m_controller;

        // Designer

        private System.ComponentModel.IContainer components;

        // The splitter is needed to permit the comments field to be not visible at the same time as the markup list control
        private System.Windows.Forms.SplitContainer splitContainer;
        // The markup bar holds the show comments and new comment buttons
        private System.Windows.Forms.ToolStrip markupsToolStrip;
        private System.Windows.Forms.ToolStripButton newCommentButton;
        private System.Windows.Forms.ToolStripButton showCommentsButton;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        // The markup list control
        private ListViewCustomColumns markupListView;

        // The comment list control
        private ListViewCustomColumns commentListView;

        private System.Windows.Forms.ColumnHeader commentColumnHdr;
        private System.Windows.Forms.ColumnHeader reviewerColumnHdr;
        private System.Windows.Forms.ColumnHeader commentDateColumnHdr;

        // Header context menu so the user can pick which columns to display in the list control
        private System.Windows.Forms.ContextMenuStrip markupListViewHdrContextMenuStrip;

        // Added so that the right click context menu pops up on selected list item
        private System.Windows.Forms.ContextMenuStrip markupListViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem markupOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markupViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markupRenameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markupPropertiesMenuItem;

        // Header context menu so the user can pick which columns to display in the list control
        private System.Windows.Forms.ContextMenuStrip commentListViewHdrContextMenuStrip;

        // Text boxes for inplace edits
        private System.Windows.Forms.TextBox commentTextBox;
        private System.Windows.Forms.TextBox reviewerTextBox;
        private System.Windows.Forms.TextBox markupNameTextBox;
        private System.Windows.Forms.TextBox markupDescTextBox;
        private System.Windows.Forms.ComboBox markupStatusComboBox;
        private System.Windows.Forms.TextBox markupAssignedToTextBox;
        private System.Windows.Forms.DateTimePicker markupDueDatePicker;
        private System.Windows.Forms.TextBox markupReviewedByTextBox;
        private System.Windows.Forms.TextBox markupApprovedByTextBox;
        private System.Windows.Forms.TextBox markupFileNameTextBox;
        private System.Windows.Forms.ComboBox markupPriorityComboBox;
        private System.Windows.Forms.ComboBox markupUser1ComboBox;
        private System.Windows.Forms.TextBox markupUser1TextBox;
        private System.Windows.Forms.ComboBox markupUser2ComboBox;
        private System.Windows.Forms.TextBox markupUser2TextBox;
        private System.Windows.Forms.ComboBox markupUser3ComboBox;
        private System.Windows.Forms.TextBox markupUser3TextBox;
        private System.Windows.Forms.ComboBox markupUser4ComboBox;
        private System.Windows.Forms.TextBox markupUser4TextBox;

        // Managing the sorting of our ListView
        private ListViewSortManager markupListViewSortMgr;
        private ListViewSortManager commentListViewSortMgr;
        private String m_existingValue;

        // We need to harmonize the markup manager display with the activation/deactivation.
        // Initially the markup selected when a markup model is activated is the current markup.
        // Later the user may or may not react to that and select a different markup.
        // At that point the selected markup is no longer the current markup and we want to know what
        // it was so we can redisplay that entry when the markup is opened again.
        private String m_lastSelectedMarkupId;

        // This saves the comment list select item while adding a new comment so that if the edit control
        // loses focus because of a mouse click, then comes back when the mouse goes out of the control,
        // the user may resume editing the comment.
        private String m_lastSelectedCommentId;

        // Cleared when a markup is renamed
        private StringCollection m_lastSelectedMarkups;

        // Flag to specify whether to restrict the listed markups to the current markup (used when markups are created)
        private Boolean m_selectOpenMarkup;

        // Flag to suppress the automatic selection of the open markup in the list (used when markup properties form is invoked)
        private Boolean m_suppressSelectOpenMarkup;

        private bool m_isSplitterMovedByUser;
        private bool m_isSplitterInitialized;

        // Flag to prevent editing of the list while items are being removed programatically and
        // values can appear to change as a result.
        private Boolean m_allowInplaceEdit;

        private Boolean m_isRenameInProcess;

        Timer m_selectionChangeDelayTimer;

        CustomColumnsControl m_showHideMarkupColumnsControl;
        CustomColumnsControl m_showHideCommentColumnsControl;

        /// <summary>
        /// Raised when the hosting form is closing
        /// </summary>
        public EventHandler FormIsClosing;

        #region APIs

        /// <summary>
        /// Constructor
        /// </summary>
        public MarkupManagerCoreControl(IMarkupManagerController controller)
        {
            // The controller is required up front because InitializeComponent already asks it for
            // icons and permissions.
            if (null == controller)
                throw new ArgumentNullException("controller");

            // This must be set before InitializeComponent, which calls the controller while it
            // builds the buttons and menus.
            m_controller = controller;

            // Build the controls
            InitializeComponent();

            // This is used is case the user Renames a markup in the list control causing
            // the list of markups to be updated.  We want the renamed markup to remain
            // selected at that time.
            m_lastSelectedMarkupId = "";
            // An empty id means no comment is remembered, so the next comment refresh selects the
            // last comment.
            m_lastSelectedCommentId = "";
            m_selectOpenMarkup = false;
            m_suppressSelectOpenMarkup = false;
            m_isSplitterMovedByUser = false;
            m_isSplitterInitialized = false;
            // In-place editing starts enabled. The end-edit handlers turn it off before they hand
            // an update to the controller, and ClearMarkupList turns it back on when the list is
            // rebuilt.
            m_allowInplaceEdit = true;            
            m_lastSelectedMarkups = new StringCollection();

            // Build the multiple column support
            InitializeListViewSortManager();
            // The column controls take the list views, so they can only be built after
            // InitializeComponent has created and named the columns.
            m_showHideMarkupColumnsControl = new CustomColumnsControl(m_controller, markupListView);
            m_showHideCommentColumnsControl = new CustomColumnsControl(m_controller, commentListView);

            // The header menus are filled once here so they have items before their first Opening
            // event. The Opening handlers rebuild them each time afterwards.
            PopulateListViewHdrContextMenu(markupListViewHdrContextMenuStrip, ColumnListType.Markup);
            PopulateListViewHdrContextMenu(commentListViewHdrContextMenuStrip, ColumnListType.Comment);

            // Reload list automatically when the model's markups or the markups' comments change
            m_controller.MarkupCreatedEvent += new MarkupEventHandler(HandleMarkupCreatedEvent);
            m_controller.MarkupUpdatedEvent += new MarkupEventHandler(HandleMarkupUpdatedEvent);
            m_controller.DeleteMarkupsEvent += new EventHandler(HandleDeleteMarkupsEvent);
            m_controller.MarkupsDeletedEvent += new MultipleMarkupsEventHandler(HandleMarkupsDeletedEvent);
            m_controller.MarkupOpenedEvent += new MarkupEventHandler(HandleMarkupOpenedEvent);
            m_controller.MarkupClosedEvent += new MarkupEventHandler(HandleMarkupClosedEvent);
            m_controller.MarkupSelectionChangedEvent += new MultipleMarkupsEventHandler(HandleMarkupSelectionChangedEvent);
            m_controller.MarkupListChangedEvent += new EventHandler(HandleMarkupListChangedEvent);

            // Comment events come only from controllers that also implement the comment form
            // interface. Other controllers use the inline comment editor.
            IMarkupCommentFormController formCommentController = m_controller as IMarkupCommentFormController;
            if (null != formCommentController)
                formCommentController.AddMarkupCommentEvent += new AddMarkupCommentEventHandler(HandleAddNewMarkupCommentEvent);

            // Now populate the list
            UpdateMarkupList();

            // A null override makes UpdateMarkupControls ask the controller whether a markup model
            // is active.
            UpdateMarkupControls(null);
        }   // MarkupManagerCoreControl constructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The context menus and column controls below are disposed even when disposing is
            // false. Only the timer waits for disposing.
            base.Dispose(disposing);

            if (null != markupListView.ContextMenuStrip)
                markupListView.ContextMenuStrip.Dispose();

            if (null != commentListView.ContextMenuStrip)
                commentListView.ContextMenuStrip.Dispose();

            if (m_showHideMarkupColumnsControl != null)
                m_showHideMarkupColumnsControl.Dispose();

            if (m_showHideCommentColumnsControl != null)
                m_showHideCommentColumnsControl.Dispose();

            if (disposing && (null != m_selectionChangeDelayTimer))
            {
                // The Tick handler is detached before the timer is disposed, so a pending tick
                // cannot call back into a disposed control.
                m_selectionChangeDelayTimer.Tick -= SelectionChangeDelayTimerTick;
                m_selectionChangeDelayTimer.Dispose();
            }
        }   // Dispose

        /// <summary>
        /// Callback for markup created events
        /// </summary>
        void HandleMarkupCreatedEvent(object sender, String fileName, String markupName)
        {
            // The list is rebuilt first so the new markup has an item to find and select.
            UpdateMarkupList();

            ListViewItem item = GetListViewItemForMarkup(fileName, markupName);

            if (null != item)
                SelectMarkup(item.Tag.ToString(), true);
        }   // HandleMarkupCreatedEvent

        /// <summary>
        /// Callback for markup updated events
        /// </summary>
        void HandleMarkupUpdatedEvent(object sender, String fileName, String markupName)
        {
            UpdateMarkupList();

            ListViewItem item = GetListViewItemForMarkup(fileName, markupName);

            if (null != item)
                SelectMarkup(item.Tag.ToString(), true);
        }   // HandleMarkupUpdatedEvent

        /// <summary>
        /// Callback for markups deleted events
        /// </summary>
        void HandleMarkupsDeletedEvent(object sender, IList<String> fileNames, IList<String> markupNames)
        {
            // The selection is cleared before the rebuild. Otherwise ClearMarkupList would
            // remember a deleted markup's tag and try to reselect it.
            SelectMarkup(string.Empty, true);
            UpdateMarkupList();
        }   // HandleMarkupsDeletedEvent

        /// <summary>
        /// Callback for markup opened events
        /// </summary>
        void HandleMarkupOpenedEvent(object sender, String fileName, String markupName)
        {
            // If the markup isn't active yet its not in our list so we wait until this
            // the activation completes.
            ListViewItem item = GetListViewItemForMarkup(fileName, markupName);

            // A null item means the markup is not listed yet. Selection then happens on a later
            // created or list-changed event.
            if (null != item)
                SelectMarkup(item.Tag.ToString(), true);
        }   // HandleMarkupOpenedEvent

        /// <summary>
        /// Callback for markup closed events
        /// </summary>
        void HandleMarkupClosedEvent(object sender, String fileName, String markupName)
        {
            // False is passed so the controls treat the markup as already closed, without asking
            // the controller while the close may still be in progress.
            UpdateMarkupControls(false);
            SelectMarkup(string.Empty, false);
        }   // HandleMarkupClosedEvent

        /// <summary>
        /// Update the markup list
        /// </summary>
        private void UpdateMarkupList()
        {
            // ClearMarkupList records the current markup and comment selection before it empties
            // the list. AddMarkupToList and UpdateCommentList use those records to restore it.
            ClearMarkupList();

            foreach (ECInstance instance in m_controller.GetMarkupInstances())
                AddMarkupToList(m_controller.MasterFileName, instance);

            // Comments follow the markup selection, which is restored while the items are
            // re-added, so they are refreshed last.
            UpdateCommentList();
        }   // UpdateMarkupList

        /// <summary>
        /// Callback for markup selection changed events
        /// </summary>
        void HandleMarkupSelectionChangedEvent(object sender, IList<String> selectedMarkupFileNames, IList<String> selectedMarkupNames)
        {
            // The comment list is refreshed before the controls, so the new-comment state matches
            // the new selection.
            UpdateCommentList();
            UpdateMarkupControls(null);
            EnsureSelectedListViewItemsAreVisible();
        }   // HandleMarkupSelectionChangedEvent

        /// <summary>
        /// Callback for markups list changed events
        /// </summary>
        void HandleMarkupListChangedEvent(object sender, EventArgs args)
        {
            // There are too many possibilities here to narrow down.  Someone could have deleted an active markup
            // or even the result of a rename operation, So reset the selected markup to nothing and then 
            // refresh the list.

            SelectMarkup(string.Empty, true);
            UpdateMarkupList();
            
        }   // HandleMarkupListChangedEvent

        /// <summary>
        /// Callback for delete markups events
        /// </summary>
        void HandleDeleteMarkupsEvent(object sender, EventArgs e)
        {
            DeleteSelectedMarkups();
        }   // HandleDeleteMarkupsEvent

        /// <summary>
        /// Delete the selected markups
        /// </summary>
        private void DeleteSelectedMarkups()
        {
            // Make sure there is a list
            if (0 == markupListView.SelectedItems.Count)
                return;

            // The wait cursor is paired with EndWaitCursor at the end. The early return above
            // comes before it, so nothing is left unbalanced.
            Utilities.BeginWaitCursor();

            // Create the markup list
            List<String> selectedMarkupFileNames = new List<String>();
            List<String> selectedMarkupNames = new List<String>();

            foreach (ListViewItem item in markupListView.SelectedItems)
            {
                String selectedName;
                String markupPath = item.Tag.ToString();
                // Column 0 holds the displayed name and the tag holds the file. The two lists stay
                // parallel: entry i of each describes the same markup.
                GetFileNameFromTag(out selectedName, markupPath);
                selectedMarkupFileNames.Add(selectedName);
                selectedMarkupNames.Add(item.SubItems[0].Text); // name of the markup
            }

            // Delete the markups (verification is done before dispatching this event)
            m_controller.DeleteMarkups(selectedMarkupFileNames, selectedMarkupNames);

            Utilities.EndWaitCursor();
        }   // DeleteSelectedMarkups

        /// <summary>
        /// Switch to review mode
        /// </summary>
        private void SwitchToReviewMode()
        {
            // Make sure there is a selection
            if (0 == markupListView.SelectedItems.Count)
                return;

            Utilities.BeginWaitCursor();

            // Only the first selected markup is used when several are selected.
            ListViewItem item = markupListView.SelectedItems[0];

            String selectedName;
            String markupPath = item.Tag.ToString();
            GetFileNameFromTag(out selectedName, markupPath);

            m_controller.SwitchToReviewMode(selectedName, item.SubItems[0].Text);

            Utilities.EndWaitCursor();
        }   // SwitchToReviewMode

        /// <summary>
        /// Returns a list view item matching the given file name and markup name
        /// </summary>
        private ListViewItem GetListViewItemForMarkup(String fileName, String markupName)
        {
            // First, look for our current node

            foreach (ListViewItem item in markupListView.Items)
            {
                String nameFromItem = item.SubItems[0].Text;

                // The name is compared first, case-insensitively in the current culture. The file
                // is compared second, so two markups with the same name in different files stay
                // distinct.
                if (nameFromItem.Equals(markupName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Name matches, now look for an exact path match

                    String markupPath = item.Tag.ToString();
                    String selectedName;
                    GetFileNameFromTag(out selectedName, markupPath);

                    if (selectedName.Equals(fileName, StringComparison.CurrentCultureIgnoreCase))
                        return item;
                }
            }

            // Null means no listed markup matches both the name and the file.
            return null;
        }   // GetListViewItemForMarkup

        /// <summary>
        /// Convenience method to return a localized string
        /// </summary>
        /// <param name="key">String to return</param>
        /// <returns>Localized version of key in the current culture</returns>
        private String GetLocalizedString(MarkupManagerLocalizableStrings key)
        {
            // The controller's string wins. An empty or null string falls back to the assembly's
            // resources.
            String retval = m_controller.GetLocalizedString(key);

            if (!string.IsNullOrEmpty(retval))
                return retval;

            return GetLocalizedStringFromResourceManager(key.ToString());
        }   // GetLocalizedString

        // Keep static so we only need to load the library once.
        static System.Resources.ResourceManager s_stringResourceManager;

        /// <summary>
        /// Retrieves the given string from the string resource
        /// </summary>
        /// <param name="key">Name of the string to retrieve</param>
        /// <returns>The localized string</returns>
        public static String GetLocalizedStringFromResourceManager(String key)
        {
            // The resource manager is created lazily on first use and shared by every instance.
            if (null == s_stringResourceManager)
                s_stringResourceManager = new System.Resources.ResourceManager("MarkupControlLocalizableStrings", System.Reflection.Assembly.GetExecutingAssembly());

            String retval = s_stringResourceManager.GetString(key);

            if (null == retval)
                return String.Format("XX-{0}-XX", key);
            else
                return retval;
        }   // GetLocalizedStringFromResourceManager

        /// <summary>
        /// Notifies the control that it has been laid out in a new parent control
        /// </summary>
        /// <param name="newParent">new control parent where the control is being docked</param>
        public void OnUndocked(Control newParent)
        {
        }   // OnUndocked

        /// <summary>
        /// Recommended default height value for the control's parent Docking window.
        /// </summary>
        internal int DefaultSplitterDistance
        {
            get
            {
                // Two thirds of the split container's height, using integer division. For example,
                // a height of 300 gives 200 and 301 gives 200.
                return ((this.splitContainer.Height * 2 / 3));
            }
        }   // DefaultSplitterDistance

        /// <summary>
        /// Gets the controller for this control
        /// </summary>
        internal IMarkupManagerController Controller
        {
            get
            {
                return m_controller;
            }
        }   // Controller

        #endregion
        #region Methods

        /// <summary>
        /// Override so we can size the splitter container to the size of the group box within the control
        /// </summary>
        /// <param name="args"></param>
        protected override void OnLayout(LayoutEventArgs args)
        {
            // The split container keeps the client area's left edge and width and is inset
            // vertically by the top and bottom padding. The base layout is not called, so this
            // sets the bounds alone.
            this.splitContainer.Bounds = Rectangle.FromLTRB(
			    this.ClientRectangle.Left, 
                this.ClientRectangle.Top + this.Padding.Top, 
			    this.ClientRectangle.Width,  
                this.ClientRectangle.Bottom - this.Padding.Bottom
			    );
        }   // OnLayout

        /// <summary>
        /// Handles the set of the controls Visible property
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible)
            {
                // Each time the panel is shown, the list is resynced with the active markup model,
                // because activation may have changed while it was hidden.
                SelectOpenMarkup();
                this.markupListView.Focus();
            }
        }   // OnVisibleChanged

        #endregion
        #region Designer Generated

        /// <summary>
        /// This method is called by the designer to create and layout the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkupManagerCoreControl));

            this.splitContainer = new System.Windows.Forms.SplitContainer();

            this.markupsToolStrip = new Bentley.UI.Controls.WinForms.ToolBoxToolStrip();
            this.markupListView = new Bentley.Markup.ListViewCustomColumns(this, ColumnListType.Markup);
            this.markupNameTextBox = new System.Windows.Forms.TextBox();
            this.markupDescTextBox = new System.Windows.Forms.TextBox();
            this.markupStatusComboBox = new System.Windows.Forms.ComboBox();
            this.markupPriorityComboBox = new System.Windows.Forms.ComboBox();
            this.markupAssignedToTextBox = new System.Windows.Forms.TextBox();
            this.markupDueDatePicker = new System.Windows.Forms.DateTimePicker();
            this.markupReviewedByTextBox = new System.Windows.Forms.TextBox();
            this.markupApprovedByTextBox = new System.Windows.Forms.TextBox();
            this.markupFileNameTextBox = new System.Windows.Forms.TextBox();
            this.markupUser1ComboBox = new System.Windows.Forms.ComboBox();
            this.markupUser1TextBox = new System.Windows.Forms.TextBox();
            this.markupUser2ComboBox = new System.Windows.Forms.ComboBox();
            this.markupUser2TextBox = new System.Windows.Forms.TextBox();
            this.markupUser3ComboBox = new System.Windows.Forms.ComboBox();
            this.markupUser3TextBox = new System.Windows.Forms.TextBox();
            this.markupUser4ComboBox = new System.Windows.Forms.ComboBox();
            this.markupUser4TextBox = new System.Windows.Forms.TextBox();
            this.markupListViewHdrContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markupListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.markupOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markupViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markupRenameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markupPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newCommentButton = new System.Windows.Forms.ToolStripButton();
            this.showCommentsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();

            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.reviewerTextBox = new System.Windows.Forms.TextBox();
            this.commentColumnHdr = new System.Windows.Forms.ColumnHeader();
            this.reviewerColumnHdr = new System.Windows.Forms.ColumnHeader();
            this.commentDateColumnHdr = new System.Windows.Forms.ColumnHeader();
            this.commentListView = new Bentley.Markup.ListViewCustomColumns(this, ColumnListType.Comment);
            this.commentListViewHdrContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();

            this.markupsToolStrip.SuspendLayout();
            this.markupListView.SuspendLayout();
            this.commentListView.SuspendLayout();
            this.SuspendLayout();
            
            // splitContainer
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.AutoSize = true;
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer_SplitterMoving);
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            this.splitContainer.SizeChanged += new System.EventHandler(this.SplitContainer_AutoSizeRequested);
            // markupsToolStrip
            this.markupsToolStrip.Name = "markupsToolStrip";
            this.markupsToolStrip.GripMargin = new System.Windows.Forms.Padding(3);
            this.markupsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.markupsToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.markupsToolStrip.TabStop = true;                        
            this.markupsToolStrip.TabIndex = 1;
            this.markupsToolStrip.ImageScalingSize = new System.Drawing.Size(23, 23);
            this.markupsToolStrip.Renderer = BentleyToolStripProfessionalRenderer.SharedInstance;
            this.markupsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showCommentsButton,
            this.newCommentButton});

            resources.ApplyResources(this.markupsToolStrip, "markupsToolStrip");

            // Buttons
            this.newCommentButton.Name = "newCommentButton";
            this.newCommentButton.Enabled = false;
            this.newCommentButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Bitmap addCommentBitmap = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.CreateMarkupComment, new Size(24, 24));
            this.newCommentButton.Click += new System.EventHandler(this.newCommentButton_Click);
            resources.ApplyResources(this.newCommentButton, "newCommentButton");
            if (null != addCommentBitmap)
                this.newCommentButton.Image = addCommentBitmap;
            else
                this.newCommentButton.ImageTransparentColor = Color.Black;

            this.showCommentsButton.Name = "showCommentsButton";
            // This button is enabled all the time
            this.showCommentsButton.Enabled = true;
            this.showCommentsButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            Bitmap showCommentsBitmap = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.PanelHorizontal, new Size(24, 24));
            this.showCommentsButton.ForeColor = SystemColors.WindowText;
            this.showCommentsButton.Click += new System.EventHandler(this.showCommentsButton_Click);
            resources.ApplyResources(this.showCommentsButton, "showCommentsButton");
            if (null != showCommentsBitmap)
                this.showCommentsButton.Image = showCommentsBitmap;
            else
                this.showCommentsButton.ImageTransparentColor = Color.Black;

            // markupListView control
            resources.ApplyResources(this.markupListView, "markupListView");
            this.markupListView.Name = "markupListView";
            this.markupListView.AllowColumnReorder = true;
            this.markupListView.UseCompatibleStateImageBehavior = false;
            this.markupListView.View = System.Windows.Forms.View.Details;
            this.markupListView.AutoSize = true;
            this.markupListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.markupListView.TabStop = true;                        
            this.markupListView.HideSelection = false;
            this.markupListView.TabIndex = 2;
            this.markupListView.OwnerDraw = true;
            this.markupListView.CheckBoxes = false;
            this.markupListView.SetContextMenu(this.markupListViewContextMenuStrip);
            // Use the right-click menu to show/hide columns.            
            this.markupListView.SetHeaderContextMenu(this.markupListViewHdrContextMenuStrip);
            this.markupListView.Sorting = SortOrder.Ascending;
            this.markupListView.FullRowSelect = true;
            this.markupListView.SelectedIndexChanged += new System.EventHandler(this.markupListView_SelectedIndexChanged);
            this.markupListView.Click += new System.EventHandler(this.markupListView_Click);
            this.markupListView.DoubleClick += new System.EventHandler(this.markupListView_DoubleClick);
            this.markupListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.markupListView_KeyDown);
            // To Dropdown header context menu
            this.markupListView.ColumnRightClick += new Bentley.UI.Controls.WinForms.ListViewEx.ListViewExRightClickEventHandler(markupListView.listView_ColumnRightClick);
            // This handle will redraw all columns' widths for when the user rearranges the column order.
            this.markupListView.ColumnReordered += new ColumnReorderedEventHandler(markupListView.listView_ColumnReordered);
            // This handle will call the Sort Manager to refresh data types-per column for correct sorting
            this.markupListView.ColumnReordered += new ColumnReorderedEventHandler(markupOrCommentListView_ColumnReordered);
            this.markupListView.EditMode = ListViewEditMode.DelayedClick;
            this.markupListView.SubItemClicked += new SubItemEventHandler(markupListView_SubItemClicked);
            this.markupListView.SubItemEndEditing += new SubItemEndEditingEventHandler(markupListView_SubItemEndEditing);
            
            // Prepare inplace edit boxes
            this.markupNameTextBox.Hide();
            this.markupNameTextBox.Parent = this.splitContainer.Panel1;
            this.markupNameTextBox.MaxLength = 511;

            this.markupDescTextBox.Hide();
            this.markupDescTextBox.Parent = this.splitContainer.Panel1;
            this.markupDescTextBox.MaxLength = 511;

            this.markupStatusComboBox.Hide();
            this.markupStatusComboBox.Parent = this.splitContainer.Panel1;
            this.markupStatusComboBox.AllowDrop = true;
            this.markupStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markupStatusComboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.markupStatusComboBox.FormattingEnabled = true;

            this.markupPriorityComboBox.Hide();
            this.markupPriorityComboBox.Parent = this.splitContainer.Panel1;
            this.markupPriorityComboBox.AllowDrop = true;
            this.markupPriorityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markupPriorityComboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.markupPriorityComboBox.FormattingEnabled = true;

            this.markupUser1ComboBox.Hide();
            this.markupUser1ComboBox.Parent = this.splitContainer.Panel1;
            this.markupUser1ComboBox.AllowDrop = true;
            this.markupUser1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markupUser1ComboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.markupUser1ComboBox.FormattingEnabled = true;

            this.markupUser1TextBox.Hide();
            this.markupUser1TextBox.Parent = this.splitContainer.Panel1;

            this.markupUser2ComboBox.Hide();
            this.markupUser2ComboBox.Parent = this.splitContainer.Panel1;
            this.markupUser2ComboBox.AllowDrop = true;
            this.markupUser2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markupUser2ComboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.markupUser2ComboBox.FormattingEnabled = true;

            this.markupUser2TextBox.Hide();
            this.markupUser2TextBox.Parent = this.splitContainer.Panel1;

            this.markupUser3ComboBox.Hide();
            this.markupUser3ComboBox.Parent = this.splitContainer.Panel1;
            this.markupUser3ComboBox.AllowDrop = true;
            this.markupUser3ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markupUser3ComboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.markupUser3ComboBox.FormattingEnabled = true;

            this.markupUser3TextBox.Hide();
            this.markupUser3TextBox.Parent = this.splitContainer.Panel1;

            this.markupUser4ComboBox.Hide();
            this.markupUser4ComboBox.Parent = this.splitContainer.Panel1;
            this.markupUser4ComboBox.AllowDrop = true;
            this.markupUser4ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markupUser4ComboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.markupUser4ComboBox.FormattingEnabled = true;

            this.markupUser4TextBox.Hide();
            this.markupUser4TextBox.Parent = this.splitContainer.Panel1;

            this.markupAssignedToTextBox.Hide();
            this.markupAssignedToTextBox.Parent = this.splitContainer.Panel1;

            this.markupDueDatePicker.Hide();
            this.markupDueDatePicker.Parent = this.splitContainer.Panel1;
            this.markupDueDatePicker.Format = DateTimePickerFormat.Short;
            this.markupDueDatePicker.ShowCheckBox = true;

            this.markupReviewedByTextBox.Hide();
            this.markupReviewedByTextBox.Parent = this.splitContainer.Panel1;

            this.markupApprovedByTextBox.Hide();
            this.markupApprovedByTextBox.Parent = this.splitContainer.Panel1;

            this.markupFileNameTextBox.ReadOnly = true;
            this.markupFileNameTextBox.Hide();
            this.markupFileNameTextBox.Parent = this.splitContainer.Panel1;
                        
            // markupListViewContextMenuStrip control
            this.markupListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripMenuItem[] {
                this.markupViewMenuItem,
                this.markupOpenMenuItem,
                this.markupRenameMenuItem,
                this.markupPropertiesMenuItem});
            this.markupListViewContextMenuStrip.Renderer = BentleyToolStripProfessionalRenderer.SharedInstance;
            resources.ApplyResources(this.markupListViewContextMenuStrip, "markupListViewContextMenuStrip");
            this.markupOpenMenuItem.Enabled = false;
            this.markupOpenMenuItem.Visible = m_controller.IsMarkupOpeningAllowed();
            Bitmap iconMarkupDialogBitmap = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.MarkupDialog, new Size(24, 24));
            this.markupOpenMenuItem.Click += new System.EventHandler(this.markupOpenMenuItem_Click);
            resources.ApplyResources(this.markupOpenMenuItem, "markupOpenMenuItem");
            if (null != iconMarkupDialogBitmap)
                this.markupOpenMenuItem.Image = iconMarkupDialogBitmap;
            else
                this.markupOpenMenuItem.ImageTransparentColor = Color.Black;

            this.markupViewMenuItem.Enabled = false;
            this.markupViewMenuItem.Visible = true;
            Bitmap iconMarkupPlacemarkBitmap = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.MarkupPlacemark, new Size(24, 24));
            this.markupViewMenuItem.Click += new System.EventHandler(this.markupViewMenuItem_Click);
            resources.ApplyResources(this.markupViewMenuItem, "markupViewMenuItem");
            if (null != iconMarkupPlacemarkBitmap)
                this.markupViewMenuItem.Image = iconMarkupPlacemarkBitmap;
            else
                this.markupViewMenuItem.ImageTransparentColor = Color.Black;

            this.markupRenameMenuItem.Enabled = true;
            this.markupRenameMenuItem.Visible = m_controller.IsMarkupEditingAllowedOnActive();
            this.markupRenameMenuItem.Click += new System.EventHandler(this.markupRenameMenuItem_Click);
            resources.ApplyResources(this.markupRenameMenuItem, "markupRenameMenuItem");

            IMarkupEditFormController formController = m_controller as IMarkupEditFormController;

            this.markupPropertiesMenuItem.Enabled = false;

            if (null == formController)
            {
                this.markupPropertiesMenuItem.Visible = false;
            }
            else
            {
                this.markupPropertiesMenuItem.Visible = true;
                Bitmap iconPropertiesBitmap = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.Properties, new Size(24, 24));
                this.markupPropertiesMenuItem.Click += new System.EventHandler(this.markupPropertiesMenuItem_Click);
                resources.ApplyResources(this.markupPropertiesMenuItem, "markupPropertiesMenuItem");

                if (null != iconPropertiesBitmap)
                    this.markupPropertiesMenuItem.Image = iconPropertiesBitmap;
                else
                    this.markupViewMenuItem.ImageTransparentColor = Color.Black;
            }

            // markupListViewHdrContextMenuStrip control
            this.markupListViewHdrContextMenuStrip.Name = "markupListViewHdrContextMenuStrip";
            this.markupListViewHdrContextMenuStrip.ShowCheckMargin = true;
            this.markupListViewHdrContextMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.markupListViewHdrContextMenuStrip, "markupListViewHdrContextMenuStrip");
            this.markupListViewHdrContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(markupListViewHdrContextMenuStrip_Opening);

            // commentTextBox control
            this.commentTextBox.Hide();
            this.commentTextBox.Parent = this.splitContainer.Panel2;
            // reviewerTextBox control
            this.reviewerTextBox.Hide();
            this.reviewerTextBox.Parent = this.splitContainer.Panel2;
            // commentColumnHdr control
            resources.ApplyResources(this.commentColumnHdr, "commentColumnHdr");
            // reviewerColumnHdr control
            resources.ApplyResources(this.reviewerColumnHdr, "reviewerColumnHdr");
            // commentDateColumnHdr control
            resources.ApplyResources(this.commentDateColumnHdr, "commentDateColumnHdr");
            // commentListView control
            resources.ApplyResources(this.commentListView, "commentListView");
            this.commentListView.Name = "commentListView";
            this.commentListView.AllowColumnReorder = true;
            this.commentListView.UseCompatibleStateImageBehavior = false;
            this.commentListView.View = System.Windows.Forms.View.Details;
            this.commentListView.AutoSize = true;
            this.commentListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentListView.TabStop = true;                        
            this.commentListView.TabIndex = 4;
            this.commentListView.FullRowSelect = true;
            this.commentListView.HideSelection = false;
            this.commentListView.SetHeaderContextMenu(this.commentListViewHdrContextMenuStrip);
            this.commentListView.SelectedIndexChanged += new System.EventHandler(this.commentListView_SelectedIndexChanged);
            this.commentListView.DoubleClick += new System.EventHandler(this.commentListView_DoubleClick);
            this.commentListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.commentListView_KeyDown);
            // To Dropdown header context menu
            this.commentListView.ColumnRightClick += new Bentley.UI.Controls.WinForms.ListViewEx.ListViewExRightClickEventHandler(commentListView.listView_ColumnRightClick);
            // This handle will redraw all columns' widths for when the user rearranges the column order.
            this.commentListView.ColumnReordered += new ColumnReorderedEventHandler(commentListView.listView_ColumnReordered);
            // This handle will call the Sort Manager to refresh data types-per column for correct sorting
            this.commentListView.ColumnReordered += new ColumnReorderedEventHandler(markupOrCommentListView_ColumnReordered);
            this.commentListView.SubItemEndEditing += new SubItemEndEditingEventHandler(commentListView_SubItemEndEditing);

            // commentListViewHdrContextMenuStrip control
            this.commentListViewHdrContextMenuStrip.Name = "commentListViewHdrContextMenuStrip";
            this.commentListViewHdrContextMenuStrip.ShowCheckMargin = true;
            this.commentListViewHdrContextMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.commentListViewHdrContextMenuStrip, "commentListViewHdrContextMenuStrip");
            this.commentListViewHdrContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(commentListViewHdrContextMenuStrip_Opening);

            // MarkupManagerForm
            this.Name = "MarkupManagerForm";
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ForeColor = SystemColors.ActiveCaptionText;
            this.Resize += new System.EventHandler(this.markupManagerForm_Resize);
            resources.ApplyResources(this, "$this");

            this.splitContainer.Panel1.Controls.Add(this.markupListView);
            this.splitContainer.Panel1.Controls.Add(this.markupsToolStrip);

            this.splitContainer.Panel2.Controls.Add(this.commentListView);

            this.Controls.Add(this.splitContainer);

            this.markupsToolStrip.ResumeLayout(false);
            this.markupListView.ResumeLayout(false);
            this.commentListView.ResumeLayout(false);

            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);

            this.ResumeLayout(false);
            this.PerformLayout();
        }   // InitializeComponent

        /// <summary>
        /// Adds a button item to the ToolStrip.  Since the button can no longer have major
        /// changes made to its size, it will have to be sized to fit in the ToolStrip.
        /// </summary>
        /// <param name="item">The .NET control to add as a button to the Toolstrip</param>
        /// <param name="addSeparatorBefore">Whether a separator bar should be added before the item</param>
        /// <param name="addSeparatorAfter">Whether a separator bar should be added after the item</param>
        public void AddButtonToToolStrip(ToolStripItem item, bool addSeparatorBefore, bool addSeparatorAfter)
        {
            // addSeparatorAfter is accepted but not used by this overload. Only a leading
            // separator can be added.
            if (addSeparatorBefore)
            {
                System.Windows.Forms.ToolStripSeparator toolBarSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.markupsToolStrip.Items.Add(toolBarSeparator);
            }

            this.markupsToolStrip.Items.Add(item);
        }

        /// <summary>
        /// Adds a button item to the ToolStrip.  Since the button can no longer have major
        /// changes made to its size, it will have to be sized to fit in the ToolStrip.
        /// </summary>
        /// <param name="item">The .NET control to add as a button to the Toolstrip</param>
        /// <param name="index">The index to add the item at in the toolstrip's list of items</param>
        /// <param name="addSeparatorBefore">Whether a separator bar should be added before the item</param>
        /// <param name="addSeparatorAfter">Whether a separator bar should be added after the item</param>
        public void AddButtonToToolStripAtIndex(ToolStripItem item, int index, bool addSeparatorBefore, bool addSeparatorAfter)
        {
            int newIndex = index;

            // An index past the end is clamped to the item count. For example, 10 with 3 items
            // inserts at 3, the end. A negative index is passed through unchanged.
            if (index > this.markupsToolStrip.Items.Count)
                newIndex = this.markupsToolStrip.Items.Count;

            if (addSeparatorBefore)
            {
                System.Windows.Forms.ToolStripSeparator toolBarSeparator = new System.Windows.Forms.ToolStripSeparator();
                // The item is inserted at the same index next, so it lands in front of this
                // separator.
                this.markupsToolStrip.Items.Insert(newIndex, toolBarSeparator);
            }

            this.markupsToolStrip.Items.Insert(newIndex, item);

            if (addSeparatorAfter)
            {
                System.Windows.Forms.ToolStripSeparator toolBarSeparator = new System.Windows.Forms.ToolStripSeparator();
                // newIndex + 1 places this separator directly after the item just inserted.
                this.markupsToolStrip.Items.Insert(newIndex + 1, toolBarSeparator);
            }
        }

        /// <summary>
        /// Adds an item to the context menu that appears on selected markup list item right-click
        /// </summary>
        /// <param name="menuItem">The .NET control to add as an item to the context menu</param>
        public void AddItemToContextMenu(ToolStripMenuItem menuItem)
        {
            this.markupListViewContextMenuStrip.Items.Add(menuItem);
        }

        /// <summary>
        /// Adds an item to the context menu that appears on selected markup list item right-click
        /// </summary>
        /// <param name="menuItem">The .NET control to add as an item to the context menu</param>
        /// <param name="index">The index to add the item at in the context menu's list of items</param>
        public void AddItemToContextMenuAtIndex(ToolStripMenuItem menuItem, int index)
        {
            int newIndex = index;

            // An index past the end is clamped to the item count, as in
            // AddButtonToToolStripAtIndex.
            if (index > this.markupListViewContextMenuStrip.Items.Count)
                newIndex = this.markupListViewContextMenuStrip.Items.Count;

            this.markupListViewContextMenuStrip.Items.Insert(newIndex, menuItem);
        }

        /// <summary>
        /// Callback for when this control's parent resizes
        /// </summary>
        private void markupManagerForm_Resize(object sender, EventArgs e)
        {
            ResizeSplitter();
        }   // markupManagerForm_Resize

        /// <summary>
        /// Callback for the markup manager form as it's closing
        /// </summary>
        private void markupManagerForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Closing is never cancelled here. Subscribers are only told that it is happening.
            e.Cancel = false;
            
            if (null != FormIsClosing)
                FormIsClosing(this, new EventArgs());
        }   // markupManagerForm_Closing

        /// <summary>
        /// This callback populates the Right-click HEADER context menu so that the user can
        /// increase and decrease the size of the Markup list display (in terms of columns visible).
        ///
        /// A right click anywhere in the header invokes this context menu.
        /// </summary>
        private void markupListViewHdrContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            PopulateListViewHdrContextMenu((ContextMenuStrip)sender, ColumnListType.Markup);
        }   // markupListViewHdrContextMenuStrip_Opening

        /// <summary>
        /// Populates the reusable columns context menu for the given list type
        /// </summary>
        private void PopulateListViewHdrContextMenu(ContextMenuStrip hdrContextMenuStrip, ColumnListType colListType)
        {
            // The menu is cleared and rebuilt on every opening, so the check marks always reflect
            // the current column state.
            hdrContextMenuStrip.Items.Clear();

            // The context menu is rebuilt completely each time it is shown.
            ToolStripMenuItem hdrActionPopupItem;
            ToolStripMenuItem showAllColumnsPopupItem;
            ToolStripMenuItem showMoreColumnsPopupItem;
            ToolStripSeparator separatorLine;

            List<CustomColumnInfo> customColList = null;

            // Since there are two tables (Comments and Markups) with one menu popup, we need to use the markupListView or the commentListView
            // but they are both custom list view controls.
            switch (colListType)
            {
                case ColumnListType.Markup:
                    if (null != m_showHideMarkupColumnsControl)
                        customColList = m_showHideMarkupColumnsControl.GetCustomColList();
                    break;

                case ColumnListType.Comment:
                    if (null != m_showHideCommentColumnsControl)
                        customColList = m_showHideCommentColumnsControl.GetCustomColList();
                    break;
            }

            // A null list leaves the menu empty. The clear above has already run.
            if (null == customColList)
                return;

            // Build from the list of custom columns
            foreach (CustomColumnInfo currentCustomCol in customColList)
            {
                // These are the table column names from the list control
                hdrActionPopupItem = new ToolStripMenuItem();
                // The click handlers find the column again by this text, so custom column names
                // must be unique within a list.
                hdrActionPopupItem.Text = currentCustomCol.CustomName;
                hdrActionPopupItem.CheckOnClick = true;
                hdrActionPopupItem.Checked = currentCustomCol.CustomShow;

                switch (colListType)
                {
                    case ColumnListType.Markup:
                        hdrActionPopupItem.Click += new System.EventHandler(this.markupListViewHdrContextMenuItem_Click);
                        break;

                    case ColumnListType.Comment:
                        hdrActionPopupItem.Click += new System.EventHandler(this.commentListViewHdrContextMenuItem_Click);
                        break;
                }

                // The column shown at display index 0 cannot be unchecked, so at least one column
                // always stays visible.
                if (currentCustomCol.CustomDisplayIndex == 0)
                {
                    hdrActionPopupItem.Enabled = false;
                }

                hdrContextMenuStrip.Items.Add(hdrActionPopupItem);
            }

            // ---------SEPARATOR LINE------------
            separatorLine = new ToolStripSeparator();
            hdrContextMenuStrip.Items.Add(separatorLine);

            // ---------SHOW ALL------------
            showAllColumnsPopupItem = new ToolStripMenuItem();
            showAllColumnsPopupItem.Text = GetLocalizedString(MarkupManagerLocalizableStrings.LABEL_HeaderContextMenuItemShowAll);
            switch (colListType)
            {
                case ColumnListType.Markup:
                    showAllColumnsPopupItem.Click += new System.EventHandler(this.markupListViewHdrContextMenuItemShowAll_Click);
                    break;

                case ColumnListType.Comment:
                    showAllColumnsPopupItem.Click += new System.EventHandler(this.commentListViewHdrContextMenuItemShowAll_Click);
                    break;
            }
            hdrContextMenuStrip.Items.Add(showAllColumnsPopupItem);

            // More... dialog
            // This item is only visible in the popup if the controller implements ICustomColumnsController.
            if (m_controller is ICustomColumnsController)
            {
                showMoreColumnsPopupItem = new ToolStripMenuItem();
                showMoreColumnsPopupItem.Text = GetLocalizedString(MarkupManagerLocalizableStrings.LABEL_HeaderContextMenuItemMore);
                switch (colListType)
                {
                    case ColumnListType.Markup:
                        showMoreColumnsPopupItem.Click += new System.EventHandler(this.markupListViewHdrContextMenuItemList_Click);
                        break;

                    case ColumnListType.Comment:
                        showMoreColumnsPopupItem.Click += new System.EventHandler(this.commentListViewHdrContextMenuItemList_Click);
                        break;
                }
                hdrContextMenuStrip.Items.Add(showMoreColumnsPopupItem);
            }
        }   // PopulateListViewHdrContextMenu

        /// <summary>
        /// One of the user's selected header columns, either to show or hide.
        /// </summary>
        private void markupListViewHdrContextMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpMenuItem = (ToolStripMenuItem)sender;
            CustomColumnInfo ourCustomCol = null;

            if (null != m_showHideMarkupColumnsControl)
            {
                // The column is looked up by the menu item's text. A name with no match leaves
                // ourCustomCol null.
                m_showHideMarkupColumnsControl.GetCustomColItem(ref ourCustomCol, tmpMenuItem.Text);
                // CheckOnClick has already toggled Checked before Click fires, so this copies the
                // new state.
                ourCustomCol.CustomShow = tmpMenuItem.Checked;
                m_showHideMarkupColumnsControl.UpdateListView();
            }
        }   // markupListViewHdrContextMenuItem_Click

        /// <summary>
        /// User chose to view all columns in the popup.
        /// </summary>
        private void markupListViewHdrContextMenuItemShowAll_Click(object sender, EventArgs e)
        {
            if (null == m_showHideMarkupColumnsControl)
                return;

            List<CustomColumnInfo> customColList = m_showHideMarkupColumnsControl.GetCustomColList();

            if (null == customColList)
                return;

            foreach (CustomColumnInfo ourCustomCol in customColList)
            {
                ourCustomCol.CustomShow = true;
            }

            m_showHideMarkupColumnsControl.UpdateListView();
        }   // markupListViewHdrContextMenuItemShowAll_Click

        /// <summary>
        /// Launches the custom columns form that allows for reordering of the markup columns.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void markupListViewHdrContextMenuItemList_Click(object sender, EventArgs e)
        {
            if (null == m_showHideMarkupColumnsControl)
                return;

            ICustomColumnsController hideController = m_controller as ICustomColumnsController;

            if (null == hideController)
                return;

            // The form receives the list's current view-all mode before it opens.
            m_showHideMarkupColumnsControl.ViewAllMode = this.markupListView.ViewAll;
            hideController.ShowCustomColumnsForm(m_showHideMarkupColumnsControl);

            // The columns may have been reordered or shown, so the sort types are rebuilt to match
            // the new column positions.
            this.InitializeListViewSortManager();
        }   // markupListViewHdrContextMenuItemList_Click

        /// <summary>
        /// This callback populates the Right-click HEADER context menu so that the user can
        /// increase and decrease the size of the Comment list display (in terms of columns visible).
        ///
        /// A right click anywhere in the header invokes this context menu.
        /// </summary>
        private void commentListViewHdrContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            PopulateListViewHdrContextMenu((ContextMenuStrip)sender, ColumnListType.Comment);
        }   // commentListViewHdrContextMenuStrip_Opening

        /// <summary>
        /// One of the user's selected columns from the list.
        /// </summary>
        private void commentListViewHdrContextMenuItem_Click(object sender, EventArgs e)
        {
            if (null == m_showHideCommentColumnsControl)
                return;

            ToolStripMenuItem tmpMenuItem = (ToolStripMenuItem)sender;
            CustomColumnInfo ourCustomCol = null;

            m_showHideCommentColumnsControl.GetCustomColItem(ref ourCustomCol, tmpMenuItem.Text);
            ourCustomCol.CustomShow = tmpMenuItem.Checked;
            m_showHideCommentColumnsControl.UpdateListView();
        }   // commentListViewHdrContextMenuItem_Click

        /// <summary>
        /// User chose to view all columns in the popup.
        /// </summary>
        private void commentListViewHdrContextMenuItemShowAll_Click(object sender, EventArgs e)
        {
            if (null == m_showHideCommentColumnsControl)
                return;

            List<CustomColumnInfo> customColList = m_showHideCommentColumnsControl.GetCustomColList();

            if (null == customColList)
                return;

            foreach (CustomColumnInfo ourCustomCol in customColList)
            {
                ourCustomCol.CustomShow = true;
            }
            m_showHideCommentColumnsControl.UpdateListView();
        }   // commentListViewHdrContextMenuItemShowAll_Click

        /// <summary>
        /// Launches the custom columns form that allows for reordering of the comment columns.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commentListViewHdrContextMenuItemList_Click(object sender, EventArgs e)
        {
            if (null == m_showHideCommentColumnsControl)
                return;

            ICustomColumnsController hideController = m_controller as ICustomColumnsController;

            if (null == hideController)
                return;

            m_showHideCommentColumnsControl.ViewAllMode = this.commentListView.ViewAll;
            hideController.ShowCustomColumnsForm(m_showHideCommentColumnsControl);

            // The sort managers for both lists are rebuilt, not only the comment one.
            this.InitializeListViewSortManager();
        }   // commentListViewHdrContextMenuItemList_Click

        /// <summary>
        /// Convenience function that determines the value of fileName given the tag passed in
        /// </summary>
        internal static void GetFileNameFromTag(out string fileName, string tag)
        {
            // Markupname;fileName;originalPathName
            // Evaluating this way because markup name may contain semicolon.
            // Markup name appears at the begining so we can easily look for the first and last semicolon's position in reverse order.
            string temp = tag.Substring(0, tag.LastIndexOf(';'));
            // The tag has the form "name;file;path". Cutting at the last ';' drops the path, and
            // the text after the next ';' is the file. For example, "A;B;x.dgn;C:\d" gives "x.dgn"
            // even though the name "A;B" holds a semicolon. The file and path themselves must
            // contain no ';'.
            fileName = temp.Substring(temp.LastIndexOf(';') + 1);
        }   // GetFileNameFromTag

        /// <summary>
        /// Convenience method to get the first markup selected in the list
        /// </summary>
        private void GetFirstSelectedMarkup(out String fileName, out String markupName)
        {
            // The caller must ensure at least one markup is selected. An empty selection throws
            // here.
            ListViewItem item = markupListView.SelectedItems[0];
            markupName = item.SubItems[0].Text;

            String itemTag = item.Tag.ToString();
            GetFileNameFromTag(out fileName, itemTag);
        }

        /// <summary>
        /// Convenience method to get the set of selected markups
        /// </summary>
        private int GetSelectedMarkups(out IList<String> selectedMarkupFileNames, out IList<String> selectedMarkupNames)
        {
            // Both lists are always created, so callers get empty lists rather than null when
            // nothing is selected.
            selectedMarkupFileNames = new List<String>();
            selectedMarkupNames = new List<String>();

            if (0 == markupListView.SelectedItems.Count)
                return 0;

            foreach (ListViewItem item in markupListView.SelectedItems)
            {
                String markupName = item.SubItems[0].Text;
                String itemTag = item.Tag.ToString();

                String fileName;
                GetFileNameFromTag(out fileName, itemTag);

                selectedMarkupFileNames.Add(fileName);
                selectedMarkupNames.Add(markupName);
            }

            // The count equals the length of each output list.
            return markupListView.SelectedItems.Count;
        }

        /// <summary>
        /// Convenience method to apply the first selected markups properties to the current view
        /// </summary>
        private void ApplyMarkupSavedView()
        {
            Utilities.BeginWaitCursor();

            String markupName;
            String fileName;
            GetFirstSelectedMarkup(out fileName, out markupName);

            m_controller.ApplyMarkupSavedView(fileName, markupName);

            Utilities.EndWaitCursor();
        }   // ApplyMarkupSavedView

        /// <summary>
        /// Convenience method to open the currently selected markup
        /// </summary>
        private void OpenSelectedMarkup()
        {
            Utilities.BeginWaitCursor();

            String markupName;
            String fileName;
            GetFirstSelectedMarkup(out fileName, out markupName);

            // The open markup is flagged for selection only when opening succeeds, so the next
            // list rebuild selects it.
            if (m_controller.OpenMarkup(fileName, markupName))
                this.SelectOpenMarkup(true);

            Utilities.EndWaitCursor();
        }

        /// <summary>
        /// Convenience method to show or hide the preview of a markup's screen shot in the current model viewports
        /// </summary>
        private void ShowMarkupPreview(bool show)
        {
            if (show)               // Show the preview
            {

                String markup;
                String file;
                GetFirstSelectedMarkup(out file, out markup);
                // The quoted name and file pair is built but not passed on in this method.
                String arg = String.Format(@"""{0}"" ""{1}""", markup, file);

                Utilities.BeginWaitCursor();
                Utilities.EndWaitCursor();
            }
        }   // ShowMarkupPreview


        /// <summary>
        /// Handles the markup list view selection changed event; notification is delayed by a timer.
        /// </summary>
        private void markupListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == m_selectionChangeDelayTimer)
            {
                m_selectionChangeDelayTimer = new Timer();
                m_selectionChangeDelayTimer.Tick += new EventHandler(SelectionChangeDelayTimerTick);
                // The 40 ms delay coalesces a burst of selection changes, such as Ctrl+A or a
                // shift-click range, into one notification to the controller.
                m_selectionChangeDelayTimer.Interval = 40;
            }

            // Toggling Enabled off and on restarts the interval, so the tick fires 40 ms after the
            // last change, not the first.
            m_selectionChangeDelayTimer.Enabled = false;
            m_selectionChangeDelayTimer.Enabled = true;
        }   // markupListView_SelectedIndexChanged

        /// <summary>
        /// Callback for the m_selectionChangeDelayTimer
        /// </summary>
        void SelectionChangeDelayTimerTick(object sender, EventArgs e)
        {
            // The timer is stopped first so each burst of changes gives exactly one tick.
            m_selectionChangeDelayTimer.Enabled = false;

            IList<String> names;
            IList<String> files;

            GetSelectedMarkups(out files, out names);
            // The selected files and names are sent as parallel lists built from the list's
            // current selection.
            m_controller.NotifyMarkupSelectionChanged(files, names);
        }   // SelectionChangeDelayTimerTick

        /// <summary>
        /// Handles the markup list view key down event.  Monitors whether the user is requesting to navigate, select all or delete markups
        /// </summary>
        private void markupListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A key already suppressed by an earlier handler is ignored.
            if (e.SuppressKeyPress)
                return;

            if (e.KeyCode == Keys.Down)
            {
                // Perform Down Key Code behavior
                if (markupListView.Items.Count > 0 &&
                    markupListView.SelectedItems.Count == 1)
                {
                    int index = markupListView.SelectedIndices[0];
                    if (index < markupListView.Items.Count - 1)
                    {
                        // The previous row is redrawn after the selection is cleared so its
                        // highlight is removed at once. The owner-drawn list does not repaint it
                        // otherwise.
                        markupListView.SelectedItems.Clear();
                        markupListView.RedrawItems(index, index, false);
                        markupListView.SelectedIndices.Add(index + 1);
                        markupListView.EnsureVisible(index + 1);
                    }

                    // The key is swallowed even at the last row, so the default handling does not
                    // also move the selection.
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Perform Up Key Code behavior
                if (markupListView.Items.Count > 0 &&
                    markupListView.SelectedItems.Count == 1)
                {
                    int index = markupListView.SelectedIndices[0];
                    if (index > 0)
                    {
                        markupListView.SelectedItems.Clear();
                        markupListView.RedrawItems(index, index, false);
                        markupListView.SelectedIndices.Add(index - 1);
                        markupListView.EnsureVisible(index - 1);
                    }

                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                // Select all
                foreach (ListViewItem item in markupListView.Items)
                    item.Selected = true;

                // Ctrl+A is consumed so the list's own key handling does not act on it.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (markupListView.SelectedItems.Count > 0)
                    DeleteSelectedMarkups();

                // Delete is consumed even with no selection.
                e.SuppressKeyPress = true;
            }
        }   // markupListView_KeyDown

        /// <summary>
        /// Handles the comment list view selection changed event
        /// </summary>
        private void commentListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }   // commentListView_SelectedIndexChanged

        /// <summary>
        /// Column reordering can change the data type a column sorts as, so the sort managers are
        /// rebuilt to keep sorting correct.
        /// </summary>
        void markupOrCommentListView_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // sometimes column reordering forces a column type to be something else (or "unknown") that ruins post-action sorting
            this.InitializeListViewSortManager();
        }

        /// <summary>
        /// Handles the comment list view key down event.  Monitors whether the user is requesting to navigate or select all comments
        /// </summary>
        private void commentListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete is swallowed in the comment list, so comments are never removed from the
                // keyboard.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Perform Down Key Code behavior
                if (commentListView.Items.Count > 0 &&
                    commentListView.SelectedItems.Count == 1)
                {
                    int index = commentListView.SelectedIndices[0];
                    if (index < commentListView.Items.Count - 1)
                    {
                        commentListView.SelectedItems.Clear();
                        // The previous row is redrawn so its highlight clears at once.
                        commentListView.RedrawItems(index, index, false);
                        commentListView.SelectedIndices.Add(index + 1);
                        commentListView.EnsureVisible(index + 1);
                    }

                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Perform Up Key Code behavior
                if (commentListView.Items.Count > 0 &&
                    commentListView.SelectedItems.Count == 1)
                {
                    int index = commentListView.SelectedIndices[0];
                    if (index > 0)
                    {
                        commentListView.SelectedItems.Clear();
                        commentListView.RedrawItems(index, index, false);
                        commentListView.SelectedIndices.Add(index - 1);
                        commentListView.EnsureVisible(index - 1);
                    }

                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                // Select all
                foreach (ListViewItem item in commentListView.Items)
                    item.Selected = true;

                e.SuppressKeyPress = true;
            }            
        }   // commentListView_KeyDown

        /// <summary>
        /// Handles the markup list view click event.
        /// </summary>
        private void markupListView_Click(object sender, EventArgs e)
        {
        }   // markupListView_Click

        /// <summary>
        /// Handles the markup list view double click event to open the currently selected markup
        /// </summary>
        private void markupListView_DoubleClick(object sender, EventArgs e)
        {
            // Exactly one markup must be selected. A double-click with several rows selected does
            // nothing.
            if (1 != markupListView.SelectedItems.Count)
                return;

            // Check if we can open the markup- if so, then do that.
            // Otherwise apply the markup's saved view if displaying markups is allowed
            if (m_controller.IsMarkupOpeningAllowed())
                OpenSelectedMarkup();
            else if (m_controller.IsDisplayMarkupAllowedOnActive())
                ApplyMarkupSavedView();
        }   // markupListView_DoubleClick

        /// <summary>
        /// Handles the markup rename menu item click event
        /// </summary>
        private void markupRenameMenuItem_Click(object sender, EventArgs e)
        {
            // Edit markup name
            ListViewItem itemToStartEdit = markupListView.SelectedItems[0];

            String fileName;
            String currentMarkup = itemToStartEdit.Tag.ToString();
            GetFileNameFromTag(out fileName, currentMarkup);

            // The displayed name from column 0 is passed here, as other callers do.
            if (!m_controller.IsMarkupEditable(fileName, itemToStartEdit.SubItems[0].Text))
                return;

            // The old name is saved so the end-edit handler can detect "no change" and pass the
            // old name to RenameMarkup.
            m_existingValue = itemToStartEdit.SubItems[0].Text;
            markupListView.StartEditing(markupNameTextBox, itemToStartEdit, 0);
        }   // markupRenameMenuItem_Click

        /// <summary>
        /// Handles the markup list view's SubItemClicked event
        /// </summary>
        private void markupListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // No in place editing while the list is being rebuilt
            if (m_allowInplaceEdit == false)
                return;

            String fileName;
            String markupName;

            ColumnId columnSelected = ColumnAtIndex(e.SubItem, markupListView);
            String tagForMarkupName;
            int usableComboControl;
            Control usableTextOrComboControl;

            switch (columnSelected)
            {
                case ColumnId.Display:
                    {
                        // Make sure the active model supports markup displaying
                        if (!m_controller.IsMarkupAttachmentAllowedOnActive())
                        {
                            String infoStr = GetLocalizedStringFromResourceManager("MSG_MarkupDisplayNotSupported");
                            m_controller.ShowInfoMessage(infoStr, null, false);
                            return;
                        }

                        Utilities.BeginWaitCursor();

                        // Image index 1 means the markup is shown in the drawing and 0 means it is
                        // hidden.
                        int markupImageIndex = 0;
                        markupName = e.Item.SubItems[0].Text;
                        tagForMarkupName = e.Item.Tag.ToString();
                        GetFileNameFromTag(out fileName, tagForMarkupName);

                        if (m_controller.IsMarkupAttached(fileName, markupName))
                        {
                            // A successful detach leaves the index at 1 (shown), and a failed
                            // attach also sets 1. In both other cases the index stays 0.
                            if (m_controller.DetachMarkup(fileName, markupName))
                                markupImageIndex = 1;
                        }
                        else
                        {
                            if (!m_controller.AttachMarkup(fileName, markupName))
                                markupImageIndex = 1;   // Since ATTACH"failed"
                        }

                        // The display column is found by key, because the user may have moved it.
                        int iconColIndex = markupListView.Columns.IndexOfKey(ColumnId.Display.ToString());
                        ListViewEditSubItem attachedMarkupImageIcons = e.Item.SubItems[iconColIndex] as ListViewEditSubItem;
                        attachedMarkupImageIcons.SetImageIndex(markupImageIndex);
                        markupListView.Invalidate();

                        Utilities.EndWaitCursor();
                    }
                    return;

                case ColumnId.Name:
                case ColumnId.Description:
                case ColumnId.Status:
                case ColumnId.Priority:
                case ColumnId.AssignedTo:
                case ColumnId.DueDate:
                case ColumnId.ReviewedBy:
                case ColumnId.ApprovedBy:
                case ColumnId.FileName:
                case ColumnId.Template:
                case ColumnId.User1:
                case ColumnId.User2:
                case ColumnId.User3:
                case ColumnId.User4:
                    {
                        // Next sections include error checking for read only markups (whose header columns are still
                        // visible in the list)
                        markupName = e.Item.SubItems[0].Text;
                        tagForMarkupName = e.Item.Tag.ToString();
                        GetFileNameFromTag(out fileName, tagForMarkupName);

                        // The file name column is always shown; the description column is only checked when editing is allowed
                        if (columnSelected != ColumnId.FileName)
                        {
                            // For the description column the read-only and editable checks run
                            // only when editing is allowed on both the active model and the file.
                            // Every other column is always checked.
                            if (columnSelected != ColumnId.Description ||
                                (m_controller.IsMarkupEditingAllowedOnActive() && m_controller.IsMarkupEditingAllowedOnFile(fileName)))
                            {
                                if (AreAnySelectedMarkupsInReadOnlyFile())
                                    break;

                                if (!m_controller.IsMarkupEditable(fileName, markupName))
                                    break;
                            }
                        }

                        // The original text is kept to detect an unchanged edit and, for the file
                        // name column, to put the display back afterwards.
                        m_existingValue = e.Item.SubItems[e.SubItem].Text;
                        switch (columnSelected)
                        {
                            case ColumnId.Name:
                                if (m_controller.IsMarkupEditingAllowedOnActive() && m_controller.IsMarkupEditingAllowedOnFile(fileName))
                                    markupListView.StartEditing(markupNameTextBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.Description:
                                if (m_controller.IsMarkupEditingAllowedOnActive() && m_controller.IsMarkupEditingAllowedOnFile(fileName))
                                    markupListView.StartEditing(markupDescTextBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.Status:
                                PopulateMarkupConfigPropertyCombo(this.markupStatusComboBox, MarkupECClassHelper.Property_Status, m_existingValue);
                                markupListView.StartEditing(markupStatusComboBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.AssignedTo:
                                markupListView.StartEditing(markupAssignedToTextBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.DueDate:
                                markupDueDatePicker.Checked = !String.IsNullOrEmpty(m_existingValue);
                                markupListView.StartEditing(markupDueDatePicker, e.Item, e.SubItem);
                                break;

                            case ColumnId.ReviewedBy:
                                markupListView.StartEditing(markupReviewedByTextBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.ApprovedBy:
                                markupListView.StartEditing(markupApprovedByTextBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.FileName:
                                // While editing, the cell shows the text after the tag's last ';'
                                // followed by the bare file name. SubItemEndEditing restores the
                                // original cell text.
                                String skConfig = tagForMarkupName.Substring(tagForMarkupName.LastIndexOf(';') + 1);
                                fileName = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                                e.Item.SubItems[e.SubItem].Text = skConfig + fileName;
                                markupListView.StartEditing(markupFileNameTextBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.Priority:
                                PopulateMarkupConfigPropertyCombo(this.markupPriorityComboBox, MarkupECClassHelper.Property_Priority, m_existingValue);
                                markupListView.StartEditing(markupPriorityComboBox, e.Item, e.SubItem);
                                break;

                            case ColumnId.User1:
                                usableComboControl = PopulateMarkupConfigPropertyCombo(this.markupUser1ComboBox, MarkupECClassHelper.Property_Ext_User1, m_existingValue);
                                // A property with no configured values (a count of 0) is edited as
                                // free text. Otherwise the combo box holding those values is used.
                                usableTextOrComboControl = usableComboControl <= 0 ? (Control)markupUser1TextBox : (Control)markupUser1ComboBox;
                                markupListView.StartEditing(usableTextOrComboControl, e.Item, e.SubItem);
                                break;

                            case ColumnId.User2:
                                usableComboControl = PopulateMarkupConfigPropertyCombo(this.markupUser2ComboBox, MarkupECClassHelper.Property_Ext_User2, m_existingValue);
                                usableTextOrComboControl = usableComboControl <= 0 ? (Control)markupUser2TextBox : (Control)markupUser2ComboBox;
                                markupListView.StartEditing(usableTextOrComboControl, e.Item, e.SubItem);
                                break;

                            case ColumnId.User3:
                                usableComboControl = PopulateMarkupConfigPropertyCombo(this.markupUser3ComboBox, MarkupECClassHelper.Property_Ext_User3, m_existingValue);
                                usableTextOrComboControl = usableComboControl <= 0 ? (Control)markupUser3TextBox : (Control)markupUser3ComboBox;
                                markupListView.StartEditing(usableTextOrComboControl, e.Item, e.SubItem);
                                break;

                            case ColumnId.User4:
                                usableComboControl = PopulateMarkupConfigPropertyCombo(this.markupUser4ComboBox, MarkupECClassHelper.Property_Ext_User4, m_existingValue);
                                usableTextOrComboControl = usableComboControl <= 0 ? (Control)markupUser4TextBox : (Control)markupUser4ComboBox;
                                markupListView.StartEditing(usableTextOrComboControl, e.Item, e.SubItem);
                                break;
                        }
                    }
                    break;

            }   // switch columnSelected
        }   // markupListView_SubItemClicked

        /// <summary>
        /// Handles the combo box drop down closed event to display the editable combo box text 
        /// </summary>
        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Closing a drop-down commits the choice at once, without waiting for focus to leave.
            this.markupListView.EndEditing(true);
        }   // comboBox_DropDownClosed

        /// <summary>
        /// Determines the ColumnId for the given column index in the givien ListView
        /// </summary>
        private ColumnId ColumnAtIndex(int index, ListViewCustomColumns listView)
        {
            // The column's key is matched against each ColumnId name. The result follows the
            // column's position, not its header text.
            foreach (ColumnId collid in Enum.GetValues(typeof(ColumnId)))
            {
                if (index == listView.Columns.IndexOfKey(collid.ToString()))
                    return collid;
            }

            // None is returned when no ColumnId key sits at this index. The switch statements then
            // fall through without acting.
            return ColumnId.None;
        }   // ColumnAtIndex

        /// <summary>
        /// Handles the markup list view's SubItemEndEditing event to apply the updated value entered by the user.
        /// </summary>
        private void markupListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {        
            // If the user presses the rename keystroke twice quickly, the control gets recreated (causing focus to move), so move focus back to the list view before exiting
            this.markupListView.Focus();

            if (e.Cancel)
                return;

            ColumnId columnSelected = ColumnAtIndex(e.SubItem, markupListView);

            // Unchanged text ends the edit with no update. The template column is excluded because
            // its case-insensitive check below handles it.
            if (ColumnId.Template != columnSelected && m_existingValue.Equals(e.DisplayText))
                return;

            String markupName = e.Item.Text;
            String tagForMarkupName = e.Item.Tag.ToString();

            String fileName;
            GetFileNameFromTag(out fileName, tagForMarkupName);
            // The list holds only MarkupListViewItem rows, as AddMarkupToList creates them. The
            // instance attached there is the one updated.
            MarkupListViewItem markupListViewItem = e.Item as MarkupListViewItem;
            Bentley.ECObjects.Instance.IECInstance inst = markupListViewItem.MarkupInstance;

            switch (columnSelected)
            {
                case ColumnId.Name:
                    {
                        // Surrounding blanks are trimmed, so "  A " and "A" are the same name. The
                        // trimmed text is what the cell shows.
                        e.DisplayText = e.DisplayText.Trim();
                        String newName = e.DisplayText;
                        if (m_existingValue.Equals(newName))
                            return;

                        if (!m_controller.IsValidMarkupName(newName))
                        {
                            // Cancelling keeps the old name in the cell when validation fails.
                            e.Cancel = true;
                            MessageBox.Show(GetLocalizedStringFromResourceManager("ERR_MarkupNotValid"), GetLocalizedStringFromResourceManager("STR_Error"), MessageBoxButtons.OK);
                            return;
                        }
                        if (!m_controller.IsUniqueMarkupName(fileName, newName))
                        {
                            e.Cancel = true;
                            MessageBox.Show(GetLocalizedStringFromResourceManager("ERR_MarkupNotUnique"), GetLocalizedStringFromResourceManager("STR_Error"), MessageBoxButtons.OK);
                            return;
                        }

                        // Prevent reentrancy headaches
                        m_allowInplaceEdit = false;

                        m_lastSelectedMarkups.Clear();
                        // The remembered tag is rebuilt with the new name so the rebuilt list
                        // reselects the renamed markup. For example, "Old;f.dgn;p" becomes
                        // "New;f.dgn;p".
                        m_lastSelectedMarkupId = newName + tagForMarkupName.Substring(markupName.Length);

                        // While this flag is set, ClearMarkupList keeps the id set above instead
                        // of recording the old tag.
                        m_isRenameInProcess = true;
                        m_controller.RenameMarkup(fileName, m_existingValue, newName);

                        // The list selection isn't set until all events on renaming a markup complete
                        m_isRenameInProcess = false;
                    }
                    return;

                case ColumnId.FileName:
                    {
                        // The file name column is read-only. The original cell text replaces the
                        // edit-time display and nothing is saved.
                        e.Item.SubItems[e.SubItem].Text = m_existingValue;      // Put back the tagless name
                        e.DisplayText = m_existingValue;
                    }
                    return;

                case ColumnId.Description:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Description, e.DisplayText);
                    break;

                case ColumnId.Status:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Status, e.DisplayText);
                    break;

                case ColumnId.AssignedTo:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_AssignedTo, e.DisplayText);
                    break;

                case ColumnId.DueDate:
                    #region DueDateCheck
                    // An unchecked due date picker clears the due date.
                    if (markupDueDatePicker.Checked)
                        MarkupDataInstanceHelper.SetDateECValue(inst, MarkupECClassHelper.Property_Ext_DueDate, System.DateTime.Parse(e.DisplayText).ToUniversalTime());
                    else
                        MarkupDataInstanceHelper.SetDateECValue(inst, MarkupECClassHelper.Property_Ext_DueDate, DateTime.MinValue);
                    #endregion DueDateCheck

                    break;

                case ColumnId.ReviewedBy:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Ext_ReviewedBy, e.DisplayText);
                    break;

                case ColumnId.ApprovedBy:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_ApprovedBy, e.DisplayText);
                    break;

                case ColumnId.Priority:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Priority, e.DisplayText);
                    break;

                case ColumnId.Template:
                    // Template values differing only in letter case count as unchanged.
                    if (String.Equals(m_existingValue, e.DisplayText, StringComparison.CurrentCultureIgnoreCase))
                    {
                        e.Cancel = true;
                        return;
                    }
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Ext_Template, e.DisplayText);
                    break;

                case ColumnId.User1:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Ext_User1, e.DisplayText);
                    break;

                case ColumnId.User2:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Ext_User2, e.DisplayText);
                    break;

                case ColumnId.User3:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Ext_User3, e.DisplayText);
                    break;

                case ColumnId.User4:
                    MarkupDataInstanceHelper.SetStringECValue(inst, MarkupECClassHelper.Property_Ext_User4, e.DisplayText);
                    break;
            }

            // Prevent reentrancy headaches
            m_allowInplaceEdit = false;
            // Anything updated earlier this way will be saved correctly.
            m_controller.UpdateData(fileName, markupName, inst);
        }   // markupListView_SubItemEndEditing

        /// <summary>
        /// Handles the comments list view double click event by looking up the selected comment
        /// </summary>
        private void commentListView_DoubleClick(object sender, EventArgs e)
        {
            if (1 != commentListView.SelectedItems.Count)
                return;

            IMarkupCommentFormController formController = m_controller as IMarkupCommentFormController;
            if (null == formController)
                return;

            // This is the index of the reviewer column.
            int commentIndex = commentListView.Columns.IndexOfKey(ColumnId.Reviewer.ToString());
            int dateIndex = commentListView.Columns.IndexOfKey(ColumnId.CommentDate.ToString());

            String fileName, markupName;
            GetFirstSelectedMarkup(out fileName, out markupName);

            String commentIdSelected = commentListView.SelectedItems[0].Tag.ToString();
            String editedReviewerName = commentListView.SelectedItems[0].SubItems[commentIndex].Text;
            String editedDateTime = commentListView.SelectedItems[0].SubItems[dateIndex].Text;
            // The selected comment is matched by its instance id, which AddCommentToList stored in
            // the tag.
            Bentley.ECObjects.Instance.ECInstanceList commentInstList = m_controller.GetCommentInstances(fileName, markupName);

            if (null != commentInstList)
            {
                foreach (Bentley.ECObjects.Instance.IECInstance commentInstance in commentInstList)
                {
                    if (commentIdSelected.Equals(commentInstance.InstanceId))
                    {
                        String editedCommentStr = commentInstance["Comment"].NativeValue.ToString();
                        break;
                    }
                }
            }
        }   // commentListView_DoubleClick

        /// <summary>
        /// Handles the list view's SubItemEndEditing event when the user presses the enter key or some other event
        /// occurs that causes the control to lose focus.
        /// </summary>
        private void commentListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            if (e.Cancel)
            {
                // A cancelled edit rebuilds the comment list, which drops any temporary comment
                // row, with editing briefly turned off during the rebuild.
                m_allowInplaceEdit = false;
                UpdateCommentList();
                // Allow editing again
                m_allowInplaceEdit = true;      // reset
                return;
            }
            else
            {
                String clippedComment;
                String fileName, markupName;

                ColumnId columnSelected = ColumnAtIndex(e.SubItem, commentListView);
                switch (columnSelected)
                {
                    case ColumnId.Comment:

                        // The comment is trimmed, so a comment of only blanks is treated as empty
                        // and not added.
                        e.DisplayText = e.DisplayText.Trim();
                        clippedComment = e.DisplayText;

                        // Don't add empty comments.
                        if (0 != clippedComment.Length)
                        {
                            // Clearing the remembered id makes the following refresh select the
                            // last comment, which is normally the one just added.
                            m_lastSelectedCommentId = "";

                            // To clear the selection highlighting on the sub item
                            for (int i = 0; i < commentListView.Items.Count; i++)
                                commentListView.Items[i].Selected = false;

                            GetFirstSelectedMarkup(out fileName, out markupName);

                            // This control is passed as the sender of the new comment.
                            if (!m_controller.AddNewComment(fileName, markupName, clippedComment, this))
                            {
                                e.Cancel = true;
                                m_controller.ShowErrorMessage(GetLocalizedStringFromResourceManager("ERR_CommentNotAdded"), null, true);
                                return;
                            }
                        }

                        break;
                }   // switch (ColumnIndex(e.SubItem))
            }

            // Just update in case editing failed.
            UpdateCommentList();
        }

        /// <summary>
        /// Handles the markup properties menu item click event by showing the markup edit form for the selected markup
        /// </summary>
        private void markupPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            IMarkupEditFormController formController = m_controller as IMarkupEditFormController;

            if (null == formController)
            {
                return;
            }

            // This stops the next SelectOpenMarkup(true) call from overriding the selection while
            // the properties form is used. The flag is consumed once.
            m_suppressSelectOpenMarkup = true;
            String markupName;
            String fileName;
            GetFirstSelectedMarkup(out fileName, out markupName);

            // The form opens read-only when any selected markup is in a read-only file or the
            // markup itself is not editable.
            bool readOnly = false;
            if (this.AreAnySelectedMarkupsInReadOnlyFile())
                readOnly = true;

            if (!m_controller.IsMarkupEditable(fileName, markupName))
                readOnly = true;

            MarkupEditControl markupEditControl = new MarkupEditControl(fileName, markupName, m_controller.IsMarkupEditingAllowedOnActive(), readOnly, formController);
            formController.ShowMarkupEditForm(markupEditControl);
        }   // markupPropertiesMenuItem_Click

        private void markupOpenMenuItem_Click(object sender, EventArgs e)
        {
            OpenSelectedMarkup();
        }   // markupOpenMenuItem_Click

        private void markupViewMenuItem_Click(object sender, EventArgs e)
        {
            ApplyMarkupSavedView();
        }   // markupViewMenuItem_Click

        private void markupReportButton_Click(object sender, EventArgs e)
        {
        }   // markupReportButton_Click

        private void refreshMarkupsButton_Click(object sender, EventArgs e)
        {
        }   // refreshMarkupsButton_Click

        /// <summary>
        /// Callback for AddNewMarkupCommentEvents.  The listview should be reopulated to show 
        /// the new comment data.
        /// </summary>
        void HandleAddNewMarkupCommentEvent(object sender, String comment, String fileName, String markupName)
        {
            // Empty comments are ignored.
            if (0 == comment.Length)
                return;

            // To clear the selection highlighting on the sub item
            m_lastSelectedCommentId = "";
            for (int i = 0; i < commentListView.Items.Count; i++)
                commentListView.Items[i].Selected = false;

            // The original sender is passed on to the controller.
            m_controller.AddNewComment(fileName, markupName, comment, sender);
            UpdateCommentList();
            EnsureSelectedListViewItemsAreVisible();
        }   // HandleAddNewMarkupCommentEvent

        /// <summary>
        /// Handles the add comment button click event to display a new, empty comment item ready for editing 
        /// </summary>
        private void newCommentButton_Click(object sender, EventArgs e)
        {
            if (1 != markupListView.SelectedItems.Count)
                return;

            // Any comment edit in progress is committed before a new one starts.
            commentListView.EndEditing(true);

            // To clear the selection highlighting on the sub item
            m_lastSelectedCommentId = "";
            for (int i = 0; i < commentListView.Items.Count; i++)
                commentListView.Items[i].Selected = false;

            // Add a new comment
            ListViewItem newComment;
            String fileName, markupName;
            GetFirstSelectedMarkup(out fileName, out markupName);

            // Don't open the commenting dialog for read only markups to avoid making changes.
            if (!m_controller.IsMarkupEditable(fileName, markupName))
                return;

            IMarkupCommentFormController formController = m_controller as IMarkupCommentFormController;
            if (null != formController)
            {
                formController.ShowCommentForm(new NewCommentControl(markupName), fileName, markupName);
                // formController will handle the callback and field reset
            }
            else
            {
                // The comment panel is expanded so the temporary row and its editor can be seen.
                splitContainer.Panel2Collapsed = false;

                // The row uses the placeholder id "TempID", the current user and the local time.
                // It exists only until the edit ends and the list is reloaded.
                newComment = AddCommentToList("TempID", "", System.Environment.UserName, DateTime.Now.ToLocalTime().ToShortDateString() + " " + DateTime.Now.ToLocalTime().ToLongTimeString());
                newComment.Selected = true;
                newComment.EnsureVisible();
                // A null old value marks this as a new comment, not an edit of an existing one.
                m_existingValue = null;
                commentListView.StartEditing(commentTextBox, newComment, 0);
            }
        }   // newCommentButton_Click

        /// <summary>
        /// Callback for the markup manager form splitter as it's moving
        /// </summary>
        private void splitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // The flag is set only while the user drags, and is cleared once the move completes.
            m_isSplitterMovedByUser = true;
        }   // splitContainer_SplitterMoving

        /// <summary>
        /// Callback for the markup manager form splitter after it's moved
        /// </summary>
        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (m_isSplitterMovedByUser)
                m_isSplitterMovedByUser = false;
        }   // splitContainer_SplitterMoved

        /// <summary>
        /// Callback for the showCommentsButton, which toggles the comment panel
        /// </summary>
        private void showCommentsButton_Click(object sender, EventArgs e)
        {
            // This toggles the comment panel. The markup panel is never collapsed.
            splitContainer.Panel2Collapsed = !splitContainer.Panel2Collapsed;
        }   // showCommentsButton_Click

        /// <summary>
        /// Callback for the attachment button- displays the selected markups.
        /// </summary>
        private void attachMarkupsButton_Click(object sender, EventArgs e)
        {
            // The display column is found by key, because the user can reorder columns.
            int displayIconColIndex = markupListView.Columns.IndexOfKey(ColumnId.Display.ToString());

            Utilities.BeginWaitCursor();

            foreach (ListViewItem item in markupListView.SelectedItems)
            {
                // Name from list control
                String markupName = item.SubItems[0].Text;
                String markupPath = item.Tag.ToString();

                String fileName;
                GetFileNameFromTag(out fileName, markupPath);

                // Only markups not already shown are attached. Their icon is set to 1 whatever
                // AttachMarkup returns.
                if (!m_controller.IsMarkupAttached(fileName, markupName))
                {
                    m_controller.AttachMarkup(fileName, markupName);
                    ListViewEditSubItem attachedMarkupImageIcons = item.SubItems[displayIconColIndex] as ListViewEditSubItem;
                    attachedMarkupImageIcons.SetImageIndex(1);
                }
            }

            markupListView.Invalidate();

            Utilities.EndWaitCursor();
        }   // attachMarkupsButton_Click

        /// <summary>
        /// Callback for the detachment button- hides the selected markups.
        /// </summary>
        private void detachMarkupsButton_Click(object sender, EventArgs e)
        {
            int displayIconColIndex = markupListView.Columns.IndexOfKey(ColumnId.Display.ToString());

            Utilities.BeginWaitCursor();

            foreach (ListViewItem item in markupListView.SelectedItems)
            {
                // Name from list control
                String markupName = item.SubItems[0].Text;
                String markupPath = item.Tag.ToString();

                String fileName;
                GetFileNameFromTag(out fileName, markupPath);

                // Only markups currently shown are detached, and their icon is reset to 0.
                if (m_controller.IsMarkupAttached(fileName, markupName))
                {
                    m_controller.DetachMarkup(fileName, markupName);

                    ListViewEditSubItem attachedMarkupImageIcons = item.SubItems[displayIconColIndex] as ListViewEditSubItem;
                    attachedMarkupImageIcons.SetImageIndex(0);
                }
            }

            markupListView.Invalidate();

            Utilities.EndWaitCursor();
        }   // detachMarkupsButton_Click
        #endregion

        #region Requests and Updates
        /// <summary>
        /// Clear the markup list control
        /// </summary>
        private void ClearMarkupList()
        {
            // Any open in-place edit is committed before the items it edits are removed.
            markupListView.EndEditing(true);
            // A rebuild re-enables in-place editing that an earlier end-edit turned off.
            m_allowInplaceEdit = true;

            if (1 == markupListView.SelectedItems.Count)
            {
                // Should we know that a rename is in process, don't remember the list contents as we'll have to wait for the rename
                // to successfully complete so we can know what to track.
                if (!m_isRenameInProcess)
                    m_lastSelectedMarkupId = markupListView.SelectedItems[0].Tag.ToString();
            }
            else
            {
                // With no selection or several selected markups, nothing is reselected after the
                // rebuild.
                m_lastSelectedMarkupId = "";
            }

            if (1 == commentListView.SelectedItems.Count)
            {
                m_lastSelectedCommentId = commentListView.SelectedItems[0].Tag.ToString();
            }
            else
            {
                m_lastSelectedCommentId = "";
            }

            // The items are cleared only after the selections above are recorded.
            markupListView.Items.Clear();
        }   // ClearMarkupList

        /// <summary>
        /// Refresh the comment list control with the comments of the selected markup
        /// </summary>
        private void UpdateCommentList()
        {
            // Start clean
            commentListView.Items.Clear();
            // Comments are shown only when exactly one markup is selected. Otherwise the list
            // stays empty.
            if (1 != markupListView.SelectedItems.Count)
                return;

            Bentley.ECObjects.Instance.ECInstanceList instList;

            String fileName;
            String markupName;

            GetFirstSelectedMarkup(out fileName, out markupName);

            instList = m_controller.GetCommentInstances(fileName, markupName);
            if (null != instList)
            {
                foreach (Bentley.ECObjects.Instance.IECInstance comment in instList)
                {
                    // Comment dates are stored in UTC and shown as local short date plus long
                    // time.
                    DateTime commentTimeUtc = (DateTime)comment["Date"].NativeValue;
                    AddCommentToList(comment.InstanceId, comment["Comment"].NativeValue.ToString(), comment["Reviewer"].NativeValue.ToString(), commentTimeUtc.ToLocalTime().ToShortDateString() + " " + commentTimeUtc.ToLocalTime().ToLongTimeString());
                }

                // Leave the list with the last comment selected, as the user is most likely interested in it,
                // unless one was already selected prior to this refresh.
                if (commentListView.Items.Count > 0 && m_lastSelectedCommentId.Equals(""))
                {
                    commentListView.Items[commentListView.Items.Count - 1].Selected = true;
                    m_lastSelectedCommentId = commentListView.Items[commentListView.Items.Count - 1].Tag.ToString();
                }
            }
        }   // UpdateCommentList

        /// <summary>
        /// Converts a given string (in the string's culture) to a DateTime object.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="value"></param>
        public static void StringToDateTime(out System.DateTime dateTime, string value)
        {

            // An empty string throws. FormatUtcToLocal returns early for it instead.
            if (0 < value.Length)
            {
                // Try the sortable format first, then fall back to the general parser
                if (!System.DateTime.TryParseExact(value, "s", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out dateTime))
                {
                    if (!System.DateTime.TryParse(value, out dateTime))
                        throw new Bentley.ECObjects.ECObjectsException.CantConvert("String", "DateTime");
                }
            }
            else
                throw new Bentley.ECObjects.ECObjectsException.CantConvert("Empty String", "DateTime");
        }   // StringToDateTime

        private string FormatUtcToLocal(string timeStr)
        {
            // An empty time gives an empty cell rather than an exception from the parser.
            if (timeStr == string.Empty)
                return string.Empty;

            System.DateTime timeValue;
            StringToDateTime(out timeValue, timeStr);
            // The parsed value is treated as UTC and converted to local time for display.
            System.DateTime timeValueLocal = timeValue.ToLocalTime(); // Markups time stamps are recorded in UTC
            return timeValueLocal.ToShortDateString() + " " + timeValueLocal.ToLongTimeString();
        }   // FormatUtcToLocal

        /// <summary>
        /// Add a new record item to the list view
        /// </summary>
        private void AddMarkupToList(string strPath, Bentley.ECObjects.Instance.IECInstance markupDataInstance)
        {
            if (markupDataInstance == null)
                return;

            List<String> list = new List<String>();
            int listcols = markupListView.Columns.Count;

            // Initialize all unrecognized columns to empty, because the ListView.AddRange method does not compute the right column count!
            for (int i = 0; i < (listcols - 1); i++)
            {
                list.Add(String.Empty);
            }
            String markupName = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Name);

            String desc;
            String reviewModel;
            String fileName;
            String status;
            String priority;
            String creator;
            String assignedTo;
            String approved;
            String reviewer;
            String template;
            String createDate;
            String dueDate;
            Bentley.Geometry.DPoint3d placemark;
            String location;
            String gen_User1;
            String gen_User2;
            String gen_User3;
            String gen_User4;

            desc = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Description);
            markupName = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Name);
            reviewModel = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_ReviewedModel);
            fileName = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_New_FileName);
            status = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Status);
            priority = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Priority);
            creator = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_CreatedBy);
            assignedTo = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_AssignedTo);
            reviewer = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_ReviewedBy);
            approved = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_ApprovedBy);
            template = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_Template);
            createDate = FormatUtcToLocal(MarkupDataInstanceHelper.GetStringForDateECValue(markupDataInstance, MarkupECClassHelper.Property_CreatedOn));
            dueDate = FormatUtcToLocal(MarkupDataInstanceHelper.GetStringForDateECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_DueDate));
            placemark = MarkupDataInstanceHelper.GetDPoint3dECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_PlacemarkLocation);
            // The controller turns the placemark point into display text for this markup.
            location = m_controller.GetStringForPoint(placemark, fileName, markupName);
            gen_User1 = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_User1);
            gen_User2 = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_User2);
            gen_User3 = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_User3);
            gen_User4 = MarkupDataInstanceHelper.GetStringECValue(markupDataInstance, MarkupECClassHelper.Property_Ext_User4);

            int colHdrDescription, colHdrReviewModel, colHdrCreator, colHdrCreateDate, colHdrStatus, colHdrPriority,
                colHdrAssignedTo, colHdrReviewer, colHdrApprover, colHdrFileName,
                colHdrTemplate, colHdrDueDate, colHdrPlacemark, colHdrUser1, colHdrUser2, colHdrUser3, colHdrUser4,
                colHdrDisplay;

            foreach (ListViewItem item in markupListView.Items)
            {
                String tag = item.Tag.ToString();
                // Each tag is split into name, file and the rest, taking the first two ';'
                // separators. This assumes the name contains no ';'.
                String nameFromTag = tag.Substring(0, tag.IndexOf(';'));

                String markup = tag.Substring(tag.IndexOf(';') + 1);
                markup = markup.Substring(0, markup.IndexOf(';'));
                // The existing row is matched by file (case-insensitive) and displayed name
                // (exact).
                if (markup.Equals(fileName, StringComparison.CurrentCultureIgnoreCase) && item.Text.Equals(markupName))
                {
                    // The markup is already listed
                    if (nameFromTag.Equals(markupName, StringComparison.CurrentCultureIgnoreCase))
                        return;

                    markupListView.Items.Remove(item);
                    break;
                }
            }

            // Positions are looked up by key because the user can reorder columns. Every key used
            // below must exist in the list, or the list index would be out of range.
            colHdrDescription = markupListView.Columns.IndexOfKey(ColumnId.Description.ToString());
            colHdrReviewModel = markupListView.Columns.IndexOfKey(ColumnId.ReviewModel.ToString());
            colHdrCreator = markupListView.Columns.IndexOfKey(ColumnId.Creator.ToString());
            colHdrCreateDate = markupListView.Columns.IndexOfKey(ColumnId.CreateDate.ToString());
            colHdrStatus = markupListView.Columns.IndexOfKey(ColumnId.Status.ToString());
            colHdrPriority = markupListView.Columns.IndexOfKey(ColumnId.Priority.ToString());
            colHdrAssignedTo = markupListView.Columns.IndexOfKey(ColumnId.AssignedTo.ToString());
            colHdrReviewer = markupListView.Columns.IndexOfKey(ColumnId.ReviewedBy.ToString());
            colHdrApprover = markupListView.Columns.IndexOfKey(ColumnId.ApprovedBy.ToString());
            colHdrFileName = markupListView.Columns.IndexOfKey(ColumnId.FileName.ToString());
            colHdrTemplate = markupListView.Columns.IndexOfKey(ColumnId.Template.ToString());
            colHdrDueDate = markupListView.Columns.IndexOfKey(ColumnId.DueDate.ToString());
            colHdrPlacemark = markupListView.Columns.IndexOfKey(ColumnId.PlacemarkLocation.ToString());
            colHdrUser1 = markupListView.Columns.IndexOfKey(ColumnId.User1.ToString());
            colHdrUser2 = markupListView.Columns.IndexOfKey(ColumnId.User2.ToString());
            colHdrUser3 = markupListView.Columns.IndexOfKey(ColumnId.User3.ToString());
            colHdrUser4 = markupListView.Columns.IndexOfKey(ColumnId.User4.ToString());
            colHdrDisplay = markupListView.Columns.IndexOfKey(ColumnId.Display.ToString());

            // add items at the correct position in each row
            // All columns are filled; the user chooses which are shown through the header context menu.
            list[colHdrDescription - 1] = desc;
            list[colHdrReviewModel - 1] = reviewModel;
            list[colHdrCreator - 1] = creator;
            list[colHdrCreateDate - 1] = createDate;
            list[colHdrStatus - 1] = status;
            list[colHdrPriority - 1] = priority;
            list[colHdrAssignedTo - 1] = assignedTo;
            list[colHdrDueDate - 1] = dueDate;
            list[colHdrReviewer - 1] = reviewer;
            list[colHdrApprover - 1] = approved;
            // Only the file's own name is shown. For example, "C:\a\b.dgn" shows "b.dgn".
            list[colHdrFileName - 1] = fileName.Substring(fileName.LastIndexOf('\\') + 1); // Remove the path, display only
            list[colHdrTemplate - 1] = template;

            // Location calculated for the named markup
            list[colHdrPlacemark - 1] = location;

            // User defined fields
            list[colHdrUser1 - 1] = gen_User1;
            list[colHdrUser2 - 1] = gen_User2;
            list[colHdrUser3 - 1] = gen_User3;
            list[colHdrUser4 - 1] = gen_User4;

            bool isModelMarkupActive = m_controller.IsMarkupModelActive();

            MarkupListViewItem lvItem = new MarkupListViewItem();
            lvItem.UseItemStyleForSubItems = true;
            // The tag "name;file;path" is the key that selection, rename and tag parsing use. File
            // and path must not contain ';'.
            lvItem.Tag = markupName + ";" + fileName + ";" + strPath;      // unique markup (name,file), with the name's original saved view dir location kept
            lvItem.Text = markupName;
            lvItem.MarkupInstance = markupDataInstance;
            // The icon starts at 0 (hidden) and becomes 1 only when no markup model is active and
            // the markup is attached.
            int zzz = 0;        // No markup attachment ICON will be added, unless this related markup is attached
            for (int i = 0; i < (listcols - 1); i++)
            {
                // When no markup model is active, show whether this markup is displayed (attached)
                if ((i == (colHdrDisplay - 1)) && !isModelMarkupActive)
                {
                    if (m_controller.IsMarkupAttached(fileName, markupName))
                    {
                        zzz = 1;
                    }
                }

                // Editable subitems are required, because the display icon and in-place edits cast
                // to ListViewEditSubItem.
                lvItem.SubItems.Add(new ListViewEditSubItem(lvItem, list[i]));
            }
            ListViewItem currItem = markupListView.Items.Add(lvItem);

            if (0 != zzz)
            {
                // The icon is set on the added item, using the column index itself rather than the
                // list slot.
                ListViewEditSubItem attachedMarkupImageIcon = currItem.SubItems[colHdrDisplay] as ListViewEditSubItem;
                attachedMarkupImageIcon.SetImageIndex(zzz);
            }

            // This method determines whether the selection is set to the item just added (which represents the active model markup)
            // or to the item last selected by the user.
            if (m_selectOpenMarkup && isModelMarkupActive)
            {
                if (m_controller.IsMarkupModelActive(fileName, markupName))
                {
                    m_lastSelectedMarkupId = lvItem.Tag.ToString();
                    currItem.Selected = true;
                    markupListView.FocusedItem = currItem;
                }
            }
            else if (lvItem.Tag.ToString().Equals(m_lastSelectedMarkupId))
            {
                currItem.Selected = true;
                markupListView.FocusedItem = currItem;
            }

            // force it to be shown      
            markupListView.Focus();
        }   // AddMarkupToList

        /// <summary>
        /// Returns the current list of markups in the list control
        /// </summary>
        private StringCollection GetMarkupList()
        {
            StringCollection markupList = new StringCollection();
            foreach (ListViewItem item in markupListView.Items)
            {
                String markupName = item.SubItems[0].Text;

                // the tag holds the filename
                String fileName;
                GetFileNameFromTag(out fileName, item.Tag.ToString());
                // Each entry is "file,name".
                markupList.Add(fileName + "," + markupName);
            }

            return markupList;
        }   // GetMarkupList

        /// <summary>
        /// Convenience method to ensure the selected list view items are visible, keeping the markup item visible
        /// during model opening, and keeping the new comment edit area visible while the user is typing.
        /// </summary>
        private void EnsureSelectedListViewItemsAreVisible()
        {
            if (markupListView.Items.Count > 0 && markupListView.SelectedItems.Count == 1)
            {
                int index = markupListView.SelectedIndices[0];
                markupListView.EnsureVisible(index);
            }

            if (commentListView.Items.Count > 0)
            {
                if (commentListView.SelectedItems.Count == 1)
                {
                    int index = commentListView.SelectedIndices[0];
                    commentListView.EnsureVisible(index);
                }
                else if (commentListView.SelectedItems.Count == 0)
                {
                    // select the last comment if there is nothing is selected.
                    int index = commentListView.Items.Count - 1;
                    commentListView.Items[index].Selected = true;
                    commentListView.EnsureVisible(index);
                    m_lastSelectedCommentId = commentListView.Items[index].Tag.ToString();
                }
            }
        }   // EnsureSelectedListViewItemsAreVisible

        /// <summary>
        /// Adds an existing or new comment to the comment list control then highlights the list
        /// </summary>
        private ListViewItem AddCommentToList(String strCommentId, String strComment, String strReviewer, String strDate)
        {
            ListViewItem newItem = new ListViewItem();

            // Strip tabs and carriage returns
            String newcomment = strComment;
            // Line breaks become a space and a tab becomes two spaces, so a comment fits on one
            // row.
            newcomment = newcomment.Replace("\r\n", " ");
            newcomment = newcomment.Replace("\t", "  ");

            // The reviewer and date columns may be in either order.
            int colHdrCommentDate;
            int colHdrReviewDate = commentListView.Columns.IndexOfKey(ColumnId.Reviewer.ToString());
            colHdrCommentDate = commentListView.Columns.IndexOfKey(ColumnId.CommentDate.ToString());

            newItem.Text = newcomment;
            // Subitems must follow the column positions, so the reviewer and date are added in
            // whichever order the user placed them.
            if (colHdrReviewDate > colHdrCommentDate)
            {
                newItem.SubItems.Add(strDate);      // date
                newItem.SubItems.Add(strReviewer);  // reviewer
            }
            else
            {
                newItem.SubItems.Add(strReviewer);  // reviewer
                newItem.SubItems.Add(strDate);      // date
            }
            newItem.Tag = strCommentId;
            ListViewItem addedItem = commentListView.Items.Add(newItem);

            // The remembered comment is reselected as the rows are rebuilt.
            if (strCommentId.Equals(m_lastSelectedCommentId))
            {
                addedItem.Selected = true;
            }

            return addedItem;
        }   // AddCommentToList

        /// <summary>
        /// Sets a flag that causes the next markup added to the list to be automatically selected, 
        /// such as automatically selecting the open markup in the list.
        /// </summary>
        private void SelectOpenMarkup(Boolean flag)
        {
            // A pending suppression cancels one request to select the open markup and is then
            // cleared. A false flag always goes through.
            if (flag && m_suppressSelectOpenMarkup)
            {
                m_suppressSelectOpenMarkup = false;
                return;
            }
            // AddMarkupToList reads this during the next rebuild.
            m_selectOpenMarkup = flag;
        }   // SelectOpenMarkup

        /// <summary>
        /// When the control becomes visible, ensure the correct entry is selected
        /// </summary>
        private void SelectOpenMarkup()
        {
            if (m_controller.IsMarkupModelActive())
            {
                String fileName;
                String markupName;

                // The active markup is found through the controller and then located in the list.
                m_controller.GetActiveModel(out fileName, out markupName);

                ListViewItem item = GetListViewItemForMarkup(fileName, markupName);
                if (null != item)
                    SelectMarkup(item.Tag.ToString(), false);
            }
            else
            {
                SelectMarkup(string.Empty, false);
            }
        }

        /// <summary>
        /// Select the given markup, clear the selection if the given markup is not found
        /// </summary>
        /// <param name="markupTag">Tag of the markup to select</param>
        /// <param name="fireEvents">Whether or not to fire selection changed events. For example, 
        /// in the case of a markup saved under a new name, we explicitly fire events in a specific
        /// order- in this case we don't want the event fired here</param>
        /// <returns>Returns whether selection actually changed</returns>
        private bool SelectMarkup(string markupTag, bool fireEvents)
        {
            // Clear current selections
            ListViewEx.SelectedListViewItemCollection selectedItems = markupListView.SelectedItems;
            // The previous selection is captured before clearing, so the return value and the
            // notifications can compare against it.
            markupListView.SelectedItems.Clear();

            String fileName = m_controller.MasterFileName;
            // With no master file there is nothing to select, so the result only reports whether a
            // selection existed.
            if (string.IsNullOrEmpty(fileName))
                return (0 != selectedItems.Count);

            if (string.IsNullOrEmpty(markupTag))
            {
                if (fireEvents && selectedItems.Count != 0)
                {
                    // Listeners are told about an emptied selection only if something had been
                    // selected.
                    m_controller.NotifyMarkupSelectionChanged(new List<string>(), new List<string>());
                }

                return (0 != selectedItems.Count);
            }

            // Looks for the item within the markup list view control
            foreach (ListViewItem itemListView in markupListView.Items)
            {
                String itemTag = itemListView.Tag.ToString();
                // Tags are compared case-insensitively in the current culture, and only the first
                // match is selected.
                if (markupTag.Equals(itemTag, StringComparison.CurrentCultureIgnoreCase))
                {
                    itemListView.Selected = true;
                    markupListView.FocusedItem = itemListView;
                    break;
                }
            }

            // Listeners are notified when firing is requested and the old selection was not
            // exactly one item, or when the old first item differs from the requested tag.
            if ((fireEvents && 1 != selectedItems.Count) || !selectedItems[0].Tag.ToString().Equals(markupTag))
            {
                IList<String> files = null;
                IList<String> names = null;
                GetSelectedMarkups(out files, out names);
                m_controller.NotifyMarkupSelectionChanged(files, names);

                return true;
            }

            return false;
        }   // SelectMarkup

        /// <summary>
        /// Select the markups specified (plural).
        /// </summary>
        private void SelectMarkup(IList<String> selectedMarkupFileNames, IList<String> selectedMarkupNames)
        {
            // Clear current selections
            ListViewEx.SelectedListViewItemCollection selectedItems = markupListView.SelectedItems;
            markupListView.SelectedItems.Clear();

            if (null == selectedMarkupFileNames || null == selectedMarkupNames 
                || 0 == selectedMarkupFileNames.Count || 0 == selectedMarkupNames.Count)
            {
                if (0 != selectedItems.Count)
                {
                    m_controller.NotifyMarkupSelectionChanged(new List<string>(), new List<string>());
                }

                return;
            }

            bool selectionChanged = false;

            // The two lists are walked in parallel up to the shorter length.
            for (int i = 0; i < selectedMarkupFileNames.Count && i < selectedMarkupNames.Count; i++)
            {
                String itemTag;
                ListViewItem item = GetListViewItemForMarkup(selectedMarkupFileNames[i], selectedMarkupNames[i]);
                if (null != item)
                {
                    itemTag = item.Tag.ToString();

                    // Make the selection; subscribers are notified once below.
                    if (SelectMarkup(itemTag, false))
                        selectionChanged = true;
                }
            }

            selectedMarkupFileNames = null;
            selectedMarkupNames = null;
            // The outputs are rebuilt from the list itself, so only markups that were actually
            // found are reported.
            int countSelected = GetSelectedMarkups(out selectedMarkupFileNames, out selectedMarkupNames);

            // Listeners are notified when the count of selected items changed or any single
            // selection changed.
            if (selectedItems.Count != countSelected || selectionChanged)
                m_controller.NotifyMarkupSelectionChanged(selectedMarkupFileNames, selectedMarkupNames);
        }

        /// <summary>
        /// Update the state of the markup controls.
        /// </summary>
        /// <param name="isMarkupActiveOverride">
        /// When given, used instead of asking the controller whether a markup model is active.
        /// </param>
        private void UpdateMarkupControls(Nullable<bool> isMarkupActiveOverride)
        {
            Utilities.BeginWaitCursor();

            int i;
            bool allowMarkupEdits;
            bool anyReadOnly;
            int countSelected;
            String currentTagStr;
            String currFile;
            bool isMarkupActive;
            String skConfig;

            
            // Refresh the display icon of every markup in the list
            int displayIconColIndex = markupListView.Columns.IndexOfKey(ColumnId.Display.ToString());

            // Each row's icon is set from the controller's current attach state, 1 when attached
            // and 0 when not.
            foreach (ListViewItem currItem in markupListView.Items)
            {
                currentTagStr = currItem.Tag.ToString();
                MarkupManagerCoreControl.GetFileNameFromTag(out currFile, currentTagStr);
                skConfig = currItem.SubItems[0].Text;
                if (m_controller.IsMarkupAttached(currFile, skConfig))
                    i = 1;
                else
                    i = 0;

                ListViewEditSubItem attachedMarkupImageIcon = currItem.SubItems[displayIconColIndex] as ListViewEditSubItem;
                attachedMarkupImageIcon.SetImageIndex(i);
                markupListView.Invalidate();
            }

            allowMarkupEdits = m_controller.IsMarkupEditingAllowedOnActive();
            anyReadOnly = this.AreAnySelectedMarkupsInReadOnlyFile();

            countSelected = markupListView.SelectedItems.Count;
            // A caller's override replaces the controller's answer, as the close handler does with
            // false.
            isMarkupActive = isMarkupActiveOverride.HasValue ? isMarkupActiveOverride.Value : m_controller.IsMarkupModelActive();

            // Assume not active
            bool markupSelectedActive = false;

            // If we are in markup active mode and there are any items in the list, check if the selected entry is active
            if (isMarkupActive && 1 == countSelected)
            {
                String selectedMarkupName;
                String selectedMarkupFilename;
                GetFirstSelectedMarkup(out selectedMarkupFilename, out selectedMarkupName);

                markupSelectedActive = m_controller.IsMarkupModelActive(selectedMarkupFilename, selectedMarkupName);
            }

            newCommentButton.Enabled = allowMarkupEdits && countSelected > 0 && !anyReadOnly;
            // Opening is offered for a single selection that is not already the active markup.
            markupOpenMenuItem.Enabled = (1 == countSelected) && !markupSelectedActive;
            markupViewMenuItem.Enabled = (1 == countSelected);  // User can try the view on any markup of the same model
            markupPropertiesMenuItem.Enabled = (1 == countSelected);
            // Rename stays hidden and disabled unless editing is allowed on the active model.
            markupRenameMenuItem.Visible = false;
            markupRenameMenuItem.Enabled = false;

            if (allowMarkupEdits)
            {
                markupRenameMenuItem.Visible = true;
                // Rename needs exactly one selected markup in a writable file.
                markupRenameMenuItem.Enabled = 1 == countSelected && !anyReadOnly && AreSelectedMarkupsInActiveFile();
            }

            Utilities.EndWaitCursor();
        }   // UpdateMarkupControls

        /// <summary>
        /// Returns the filter for the selected markup; currently always empty.
        /// </summary>
        private string GetSelectedMarkupFilter()
        {
            return "";
        }   // GetSelectedMarkupFilter

        /// <summary>
        /// Convenience method to check whether the selected markups are in the active file; currently always true.
        /// </summary>
        private bool AreSelectedMarkupsInActiveFile()
        {
            return true;
        }   // AreSelectedMarkupsInActiveFile

        /// <summary>
        /// Convenience method to check whether any currently selected markups are in a read-only file
        /// </summary>
        private bool AreAnySelectedMarkupsInReadOnlyFile()
        {
            // This returns true as soon as one selected markup's file does not allow editing, and
            // false for an empty selection.
            for (int i = 0; i < markupListView.SelectedItems.Count; i++)
            {
                String fileName;
                String tag = markupListView.SelectedItems[i].Tag.ToString();
                GetFileNameFromTag(out fileName, tag);

                bool readOnly = !m_controller.IsMarkupEditingAllowedOnFile(fileName);

                if (readOnly)
                    return true;
            }

            return false;
        }   // AreAnySelectedMarkupsInReadOnlyFile
        #endregion

        #region ListViewSortManager

        private void InitializeSplitter()
        {
            m_isSplitterInitialized = true;

            ResizeSplitter();
        }   // InitializeSplitter

        private void ResizeSplitter()
        {
            // Resizing does nothing until InitializeSplitter has run.
            if (!m_isSplitterInitialized)
                return;

            // This collapses the split container
            splitContainer.SplitterDistance = splitContainer.Height;
        }   // ResizeSplitter

        private void InitializeListViewSortManager()
        {
            // Setup sort managing support such as column header click, image, and date follow-up sorting the view
            int numCols = markupListView.Columns.Count;
            // Every column sorts as text unless set to a date or image type below.
            Type[] dataTypes = new Type[numCols];
            int i;
            for (i = 0; i < numCols; i++)
            {
                dataTypes[i] = typeof(ListViewTextSort);
            }

            int creationDateCol = markupListView.Columns.IndexOfKey(ColumnId.CreateDate.ToString());
            if (creationDateCol < numCols)
                dataTypes[creationDateCol] = typeof(ListViewDateSort);

            int dueDateCol = markupListView.Columns.IndexOfKey(ColumnId.DueDate.ToString());
            if (dueDateCol < numCols)
                dataTypes[dueDateCol] = typeof(ListViewDateSort);

            int displayIconCol = markupListView.Columns.IndexOfKey(ColumnId.Display.ToString());
            // The display column sorts by its image index, so shown and hidden markups group
            // together.
            if (displayIconCol < numCols)
                dataTypes[displayIconCol] = typeof(ListViewImageSort);

            // An existing manager's column and order are carried over, so rebuilding after a
            // column change keeps the user's sort. The first build sorts ascending by creation
            // date.
            int column = (null != markupListViewSortMgr) ? markupListViewSortMgr.Column : creationDateCol;
            SortOrder sortOrder = (null != markupListViewSortMgr) ? markupListViewSortMgr.SortOrder : SortOrder.Ascending;

            markupListViewSortMgr = new ListViewSortManager(
                                        markupListView,
                                        dataTypes,
                                        column,
                                        sortOrder);

            // Setup sort managing support such as column header click, date follow-up sorting the view
            numCols = commentListView.Columns.Count;
            Type[] dataTypes2 = new Type[numCols];

            for (i = 0; i < numCols; i++)
            {
                dataTypes2[i] = typeof(ListViewTextSort);
            }

            creationDateCol = commentListView.Columns.IndexOfKey(ColumnId.CommentDate.ToString());

            if (creationDateCol < numCols)
            {
                dataTypes2[creationDateCol] = typeof(ListViewDateSort);
            }

            // The comment list keeps its sort the same way and defaults to ascending by comment
            // date.
            column = (null != commentListViewSortMgr) ? commentListViewSortMgr.Column : creationDateCol;
            sortOrder = (null != commentListViewSortMgr) ? commentListViewSortMgr.SortOrder : SortOrder.Ascending;

            commentListViewSortMgr = new ListViewSortManager(
                                        commentListView,
                                        dataTypes2,
                                        column,
                                        sortOrder);
        }   // InitializeListViewSortManager
        #endregion

        /// <summary>
        /// Convenience method to fill the combo box with the valid values for the given property from the controller's
        /// IMarkupConfiguration object
        /// </summary>
        /// <returns>
        /// The number of items in the combo box, or 0 if the property has no valid values
        /// </returns>
        /// <param name="currentValue">
        /// If the current value in the markup is invalid, the method adds it to the combo box's
        /// list of values so that the field will not be blank when the user first enters edit mode.
        /// </param>
        private int PopulateMarkupConfigPropertyCombo(ComboBox comboBox, string name, string currentValue)
        {
            string[] values;

            IMarkupConfiguration markupConfiguration = m_controller.MarkupConfiguration;

            if (null == markupConfiguration)
                new ApplicationException("The controller must provide an IMarkupConfiguration instance");

            // The configuration must be present, since it is used here directly.
            values = markupConfiguration.GetValuesForProperty(name);

            // Zero tells callers to use the plain text box instead of this combo.
            if (null == values || 0 == values.Length)
                return 0;

            comboBox.Items.Clear();
            comboBox.Items.AddRange(values);

            // A current value not in the configured list is appended, so the editor does not open
            // blank.
            if (!String.IsNullOrEmpty(currentValue) && -1 == comboBox.FindStringExact(currentValue))
                comboBox.Items.Add(currentValue);

            // The combo style is reset on every fill, so free entry is allowed only where the
            // configuration permits it.
            comboBox.DropDownStyle = markupConfiguration.IsPropertyValueConstrainedToValueList(name) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            return comboBox.Items.Count;
        }   // PopulateMarkupConfigPropertyCombo

        /// <summary>
        /// Convenience method to change the markup file name portion of the tag
        /// </summary>
        public void ChangeMarkupsFile(String oldFileName, String newFileName)
        {
            String fileName;
            foreach (ListViewItem item in markupListView.Items)
            {
                String tag = item.Tag.ToString();
                // The name before the first ';' is kept. The file and path are both replaced by
                // the new file name.
                String skConfig = tag.Substring(0, tag.IndexOf(';'));

                fileName = tag.Substring(tag.IndexOf(';') + 1);
                fileName = fileName.Substring(0, fileName.IndexOf(';'));

                // The file is matched exactly and case-sensitively, unlike the lookups elsewhere.
                if (fileName.Equals(oldFileName))
                {
                    item.Tag = skConfig + ";" + newFileName + ";" + newFileName;
                }
            }
        }   // ChangeMarkupsFile

        /// <summary>
        /// Lays the control out again when the split container changes size
        /// </summary>
        private void SplitContainer_AutoSizeRequested(object sender, EventArgs args)
        {
            // A size change of the split container triggers a new layout, so OnLayout recomputes
            // its bounds.
            this.PerformLayout();
        }   // SplitContainer_AutoSizeRequested
    }    // MarkupManagerCoreControl
}   // namespace Bentley.Markup
