/*
 * Lets the user edit list-view cells in place. A mouse click, double click or delayed click is
 * mapped to a row and a column by walking the native column display order, and SubItemClicked is
 * raised. StartEditing, called with a control that already has a parent, lays that control over
 * the cell, fills it with the cell text and records the edit in m_editControl, m_editItem and
 * m_editSubItem. EndEditing can be triggered by Enter or Escape, focus loss, scrolling, resizing,
 * header drags, clicks or Tab/Up navigation. It hides the control, raises SubItemEndEditing and
 * writes the text back unless the edit was cancelled. m_currentItemId tracks the row that keyboard
 * navigation moves from.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Bentley.UI.Controls.WinForms;

namespace Bentley.Markup
    {
    /// <summary>
    /// Controls whether the user needs to click once or double-click.
    /// </summary>
    /// <remarks>
    /// The only documented way of starting a subitem editor is double-clicking it.  The user may find
    /// single-clicking easier, however. The single-click editing in my version of ListView is based on some
    /// code I found on <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vbcon/html/vbconinplaceediting.asp">msdn</a>
    /// combined with additional changes.
    /// </remarks>
    public enum ListViewEditMode
        {
        /// <summary>
        /// OnMouseUp on a row that was already selected before the press starts editing at once.
        /// This is the default, because an unset m_editMode holds 0.
        /// </summary>
        InstantClick = 0,
        /// <summary>
        /// Mouse-up only starts m_clickTimer, which runs for the system double-click time. Editing
        /// starts on the tick unless a double click or a WM_CLICK turns the timer off first.
        /// </summary>
        DelayedClick = 1,
        /// <summary>
        /// Only OnDoubleClick starts editing, at the current cursor position; OnMouseUp has no case
        /// for this mode.
        /// </summary>
        DoubleClick  = 2
        }
    //=======================================================================================
    //! public class ListViewEdit
    // @bsiclass
    //=======================================================================================
    public class ListViewEdit : ListViewEx
        {
        #region Class declarations and Win32 api

        //---------------------------------------------------------------------------------------------
        // @bsistruct
        //---------------------------------------------------------------------------------------------
        public struct NMHDR
            {
            /// <summary>
            /// The fields must keep this order and these types so that Marshal.PtrToStructure
            /// matches the native NMHDR header at a WM_NOTIFY lParam. WndProc only inspects code.
            /// </summary>
            public IntPtr hwndFrom;
            public int idFrom;
            public int code;
            }

        const int LVM_FIRST				= 0x00001000;
        /// <summary>
        /// The list-view message that fills a buffer with column indices in display order;
        /// GetColumnOrder depends on it.
        /// </summary>
        const int LVM_GETCOLUMNORDERARRAY       = LVM_FIRST+59;
        /// <summary>
        /// Scrolling or resizing moves the cells under a fixed editor, so WndProc cancels any edit
        /// for these messages.
        /// </summary>
        const int WM_HSCROLL			= 0x0114;
        const int WM_VSCROLL			= 0x0115;
        const int WM_SIZE			= 0x0005;
        /// <summary>
        /// WndProc returns on this message without passing it to base.WndProc.
        /// </summary>
        const int WM_KILLFOCUS			= 0x0008;
        const int WM_NOTIFY                     = 0x004e;
        /// <summary>
        /// WndProc treats this code as a click: it accepts any pending edit, stops the
        /// delayed-click timer and takes the focus back.
        /// </summary>
        const int WM_CLICK                      = 0x0021;

        /// <summary>
        /// Header notification codes count down from HDN_FIRST. A drag start, or a header item
        /// about to change (ANSI or Unicode form), cancels the edit because the cell bounds would
        /// no longer match the editor.
        /// </summary>
        const int HDN_FIRST                     = (-300);
        const int HDN_BEGINDRAG                 = (HDN_FIRST-10);
        const int HDN_ITEMCHANGINGA             = (HDN_FIRST-0);
        const int HDN_ITEMCHANGINGW             = (HDN_FIRST-20);

        /// <summary>
        /// SendMessage
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        #pragma warning disable 0618
            static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wPar, IntPtr lPar);
        /// <summary>
        /// SendMessage 2nd version (overload)
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Ansi)]
        #pragma warning disable 0618
            static extern IntPtr SendMessage(IntPtr hWnd, int msg, int len, ref int[] order);
#endregion

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The sub item has been clicked (or double clicked) and editing is about to begin.
        /// </summary>
        public event SubItemEventHandler SubItemClicked;
        /// <summary>
        /// The sub item editor control has been shown
        /// </summary>
        public event SubItemEventHandler SubItemBeginEditing;
        /// <summary>
        /// An item's sub item editor has been hidden and the edited text has been committed.
        /// </summary>
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        /// <summary>
        /// Exists only after EditMode has been set to DelayedClick; every use is guarded by a mode
        /// check or a null check.
        /// </summary>
        private System.Windows.Forms.Timer m_clickTimer;
        private ListViewEditMode m_editMode;

        /// <summary>
        /// Set in OnMouseDown when the pressed row was already selected before base processing ran.
        /// OnMouseUp starts editing only when this is true, so the first click on a row selects it
        /// and a later click edits it.
        /// </summary>
        private bool m_isItemSelected = false;

        private ListViewItem m_editItem;		// item being edited
        private Control m_editControl = null;		// control to edit the subitem (once it has become a control)
        private int m_editSubItem;			// index of subitem being edited
        /// <summary>
        /// Client coordinates of the last mouse-up that can start an edit, read by ClickTimerTick
        /// and GetCurrentItemId.
        /// </summary>
        private Point m_cursorPosition;
        /// <summary>
        /// Index into Items of the row that Tab/Enter/Down and Up navigate from; it is 0 when no
        /// row was under the cursor.
        /// </summary>
        private int m_currentItemId;
        #region implementation
        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        public ListViewEdit()
            {
            InitializeComponent();
            // With full-row select, GetItemAt also finds the row for points in columns other than
            // the first, which GetSubItemAt and the mouse handlers rely on.
            this.FullRowSelect = true;
            // Columns and subitems exist only in details view, and all the bounds arithmetic below
            // assumes it.
            this.View = View.Details;
            // Because columns can be dragged, display order can differ from Columns index order,
            // which is why GetColumnOrder is consulted for hit tests and bounds.
            this.AllowColumnReorder = true;
            // Routes painting through the OnDrawItem, OnDrawSubItem and OnDrawColumnHeader
            // overrides at the end of the class.
            this.OwnerDraw = true;
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        protected override void Dispose( bool disposing )
            {
            if( disposing )
                {
                if (components != null)
                    components.Dispose();

                // The timer is only unhooked and disposed on the managed disposing path.
                if (null != m_clickTimer)
                    {
                    m_clickTimer.Tick -= new EventHandler (ClickTimerTick);
                    m_clickTimer.Dispose ();
                    }
                }
            base.Dispose( disposing );
            }

        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container ();
            }

        //---------------------------------------------------------------------------------------------
        //! Gets or sets the edit mode.
        //---------------------------------------------------------------------------------------------
        public ListViewEditMode EditMode
            {
            get { return this.m_editMode; }
            set
                {
                this.m_editMode = value;
                // Each switch to DelayedClick creates and hooks a new timer.
                if (m_editMode == ListViewEditMode.DelayedClick)
                    {
                    m_clickTimer = new System.Windows.Forms.Timer ();
                    m_clickTimer.Tick += new EventHandler (ClickTimerTick);
                    // Using the double-click time means a second click inside that window reaches
                    // OnDoubleClick, which disables the timer before it can start a delayed edit.
                    m_clickTimer.Interval = SystemInformation.DoubleClickTime;
                    }
                else
                    {
                    // Any other mode unhooks and disposes the timer if one was created earlier.
                    if (null != m_clickTimer)
                        {
                        m_clickTimer.Tick -= new EventHandler (ClickTimerTick);
                        m_clickTimer.Dispose ();
                        }
                    }
                }
            }

        //---------------------------------------------------------------------------------------------
        //! GetColumnOrder
        //---------------------------------------------------------------------------------------------
        public int[] GetColumnOrder()
            {
            // Unmanaged buffer of one int per column; for example, 4 columns need 16 bytes.
            IntPtr ptr = Marshal.AllocHGlobal (Marshal.SizeOf (typeof (int)) * Columns.Count);

            // The message writes display order: element i holds the Columns index shown at
            // position i. With 3 columns and column 2 dragged to the front, the result is {2, 0,
            // 1}.
            IntPtr res = SendMessage (this.Handle, LVM_GETCOLUMNORDERARRAY, new IntPtr (Columns.Count), ptr);
            // A zero result means the call failed; the buffer is freed and null is returned.
            if (res.ToInt32 () == 0)
                {
                Marshal.FreeHGlobal (ptr);
                return (null);
                }

            int[] order = new int[Columns.Count];
            Marshal.Copy (ptr, order, 0, Columns.Count);

            // The buffer is freed on both return paths.
            Marshal.FreeHGlobal (ptr);

            return order;
            }

        //---------------------------------------------------------------------------------------------
        //! Finds the sub item the given coordinates.
        // @param x
        // @param y
        // @param item
        // @return The sub item of the item, -1 if no sub item was found.
        //---------------------------------------------------------------------------------------------
        public int GetSubItemAt(int x, int y, out ListViewItem item)
            {
            // Row hit test; null when the point is not on a row.
            item = this.GetItemAt (x, y);

            if (item != null)
                {
                int order;

                //since the ListView's column order seems to be not consistent with the headers column order
                //we are using GetColumnOrder to get the true column order
                int[] pOrder = this.GetColumnOrder ();
                // Left edge of the whole row in client coordinates; it moves with horizontal
                // scrolling.
                Rectangle subItemRect = item.GetBounds (ItemBoundsPortion.Entire);
                int iStart = subItemRect.Left;

                // Adds up column widths in display order, and the first column whose right edge
                // lies beyond x wins. Example: widths 100, 50 and 80 for Columns 0, 1 and 2, order
                // {2, 0, 1}, left edge 0 and x = 120. Column 2 spans 0 to 80 and column 0 spans 80
                // to 180, so 0 is returned. The result is a Columns index, which also indexes
                // SubItems.
                for (order = 0; order < pOrder.Length; order++)
                    {
                    ColumnHeader col = this.Columns[pOrder[order]];
                    if (x < iStart + col.Width)
                        return col.Index;
                    iStart += col.Width;
                    }
                }

            // Also reached when x lies past the right edge of the last displayed column.
            return -1;
            }

        //---------------------------------------------------------------------------------------------
        //! Gets the bounds of the specified sub item.
        // @param item
        // @param subItem
        // @return The bounds of the sub item.
        //---------------------------------------------------------------------------------------------
        public Rectangle GetSubItemBounds(ListViewItem Item, int SubItem)
            {
            int order;
            int[] pOrder = this.GetColumnOrder ();
            // Rejects a column index not below the column count before any bounds arithmetic.
            if (SubItem >= pOrder.Length)
                throw new IndexOutOfRangeException ("SubItem " + SubItem + " out of range");

            if (Item == null)
                throw new ArgumentNullException ("Item");

            Rectangle subItemRect = Rectangle.Empty;

            Rectangle itemRect = Item.GetBounds (ItemBoundsPortion.Entire);
            int iStart = itemRect.Left;

            /* calculate bounds of requested subitem */
            ColumnHeader myCol = null;
            order = 0;
            // Adds the widths of every column displayed before the target. With the same widths
            // and order {2, 0, 1}, SubItem 1 skips column 2 (80) and column 0 (100), giving x =
            // 180 and width 50.
            for (order = 0; order < pOrder.Length; order++)
                {
                myCol = this.Columns[pOrder[order]];
                if (myCol.Index == SubItem)
                    break;
                iStart = iStart + myCol.Width;
                }

            // Takes the row's top and height and the target column's width.
            subItemRect = new Rectangle (iStart, itemRect.Top, this.Columns[pOrder[order]].Width, itemRect.Height);

            return subItemRect;
            }

        //---------------------------------------------------------------------------------------------
        //! Method that gets item at the given point and finds it in the ListView's items collection
        //! then assigns the obtained id to m_currentItemId
        //---------------------------------------------------------------------------------------------
        private void GetCurrentItemId()
            {
            // Reads m_cursorPosition, so callers must store the click point first; OnMouseUp does
            // so right before calling this.
            ListViewItem lvItem = this.GetItemAt (this.m_cursorPosition.X, this.m_cursorPosition.Y);
            if (lvItem == null)
                {
                // No row under the point resets navigation to the first row.
                this.m_currentItemId = 0;
                return;
                }

            // Linear search for the clicked row's position in Items.
            for (int ix = 0; ix < Items.Count; ix++)
                {
                if (lvItem == Items[ix])
                    this.m_currentItemId = ix;
                }
            }

        //---------------------------------------------------------------------------------------------
        //! Method to get next item in the ListView relative to m_currentItemId
        //! This method is called when the user presses the Tab key while editing a sub item
        //---------------------------------------------------------------------------------------------
        public void GetNextItem ()
            {
            // With no rows there is nothing to move to.
            if (this.Items.Count <= 0) return;

            // Wraps around: moving past the last row returns to row 0.
            m_currentItemId++;
            if (this.m_currentItemId >= this.Items.Count)
                this.m_currentItemId = 0;

            // Raises SubItemClicked for column 1 of the new row instead of starting an edit
            // itself, so a SubItemClicked handler decides whether to call StartEditing again.
            this.OnSubItemClicked (new SubItemEventArgs (this.Items[m_currentItemId], 1));
            }

        //---------------------------------------------------------------------------------------------
        //! Method to get previous item in the ListView relative to m_currentItemId
        //! This method is called when the user presses the Up key while editing a sub item
        //---------------------------------------------------------------------------------------------
        public void GetPreviousItem ()
            {
            // With no rows there is nothing to move to.
            if (this.Items.Count <= 0) return;

            m_currentItemId--;
            // Wraps around: moving up from row 0 goes to the last row.
            if (this.m_currentItemId < 0)
                this.m_currentItemId = this.Items.Count - 1;
            this.OnSubItemClicked (new SubItemEventArgs (this.Items[m_currentItemId], 1));
            }

        //---------------------------------------------------------------------------------------------
        //! Process Cmd Key
        //---------------------------------------------------------------------------------------------
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
            // Keys are only intercepted while a cell is being edited, because m_editItem is set by
            // StartEditing and cleared by EndEditing.
            if (null != m_editItem)
                {
                switch (keyData)
                    {
                    // Tab, Enter and Down accept the edit, then move to the next row. Returning
                    // true consumes the key so neither the editor nor the list view also acts on
                    // it.
                    case Keys.Tab:
                    case Keys.Enter:
                    case Keys.Down:
                        {
                        this.EndEditing (true);
                        this.GetNextItem ();
                        return true;
                        }
                    // Up accepts the edit and moves to the previous row.
                    case Keys.Up:
                        {
                        this.EndEditing (true);
                        this.GetPreviousItem ();
                        return true;
                        }
                    }
                }
            // Outside an edit, and for every other key, normal processing applies.
            return base.ProcessCmdKey (ref msg, keyData);
            }

        //---------------------------------------------------------------------------------------------
        //! WndProc
        //---------------------------------------------------------------------------------------------
        protected override void WndProc(ref Message msg)
            {
            switch(msg.Msg)
                {
                // Ends the edit with AcceptChanges false, so the original text stays; the message
                // still reaches base.WndProc.
                case WM_HSCROLL:
                case WM_VSCROLL:
                case WM_SIZE:
                    {
                    EndEditing(false);
                    break;
                    }
                // Returning here skips base.WndProc, so the list view itself never processes this
                // message.
                case WM_KILLFOCUS:
                    {
                    return;
                    }
                case WM_NOTIFY:
                    {
                    // Reads only the common header at lParam to obtain the notification code.
                    NMHDR pNMH = (NMHDR) Marshal.PtrToStructure(msg.LParam, typeof(NMHDR));
                    if( pNMH.code == HDN_BEGINDRAG
                        || pNMH.code == HDN_ITEMCHANGINGA
                        || pNMH.code == HDN_ITEMCHANGINGW)
                        {
                        EndEditing(false);
                        }
                    break;
                    }
                case WM_CLICK:
                    {
                    // Commits a pending edit before the click is processed.
                    if(m_editItem != null)
                        {
                        EndEditing (true);
                        }
                    // The mode check ensures m_clickTimer exists when it is touched, so a click
                    // that ends an edit does not also leave a delayed edit pending.
                    if (EditMode == ListViewEditMode.DelayedClick)
                        m_clickTimer.Enabled = false;
                    // Restores the focus to the list view after the editor has been hidden.
                    this.Focus ();				// make sure the listview still has the focus
                    break;
                    }
                default:
                    break;
                }
            base.WndProc (ref msg);
            }

        //---------------------------------------------------------------------------------------------
        //! OnMouseDown
        //---------------------------------------------------------------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
            {
            ListViewItem item = GetItemAt (e.X, e.Y);
            // The selection is sampled before base.OnMouseDown changes it; this records whether
            // the press landed on a row that was already selected.
            if (null != item && item.Selected)
                m_isItemSelected = true;
            else
                m_isItemSelected = false;

            // Base processing runs after the sample so the new selection cannot affect it.
            base.OnMouseDown (e);
            }

        //---------------------------------------------------------------------------------------------
        //! OnMouseUp
        //---------------------------------------------------------------------------------------------
        protected override void OnMouseUp(MouseEventArgs e)
            {
            base.OnMouseUp (e);

            // A press on a row that was not yet selected only selects it.
            if (!m_isItemSelected)
                return;

            // Only the left button can start an edit.
            if (e.Button != MouseButtons.Left)
                return;

            Point p;
            switch (EditMode)
                {
                case ListViewEditMode.InstantClick:
                    {
                    // The point is passed directly to EditSubitemAt. It is stored in
                    // m_cursorPosition afterwards only so that GetCurrentItemId can record the row
                    // for keyboard navigation.
                    p = new Point (e.X, e.Y);
                    EditSubitemAt (p);
                    m_cursorPosition = p;
                    GetCurrentItemId ();
                    break;
                    }
                case ListViewEditMode.DelayedClick:
                    {
                    // The edit is deferred: the tick uses this stored point, unless a double click
                    // or WM_CLICK disables the timer first.
                    m_cursorPosition = new Point (e.X, e.Y);
                    m_clickTimer.Enabled = true;
                    break;
                    }
                }
            }

        //---------------------------------------------------------------------------------------------
        //! ClickTimerTick
        //---------------------------------------------------------------------------------------------
        private void ClickTimerTick(object sender, EventArgs e)
            {
            // Disabled first so the timer acts as a one-shot and does not fire again at the next
            // interval.
            m_clickTimer.Enabled = false;
            this.EditSubitemAt (m_cursorPosition);
            GetCurrentItemId ();
            }

        //---------------------------------------------------------------------------------------------
        //! OnDoubleClick
        //---------------------------------------------------------------------------------------------
        protected override void OnDoubleClick(EventArgs e)
            {
            // Base handling runs before any mode-specific work.
            base.OnDoubleClick(e);

            Point p;
            switch (EditMode)
                {
                case ListViewEditMode.InstantClick:
                    {
                    // Clears the flag so the mouse-up that follows the double click does not start
                    // an instant edit.
                    m_isItemSelected = false;
                    break;
                    }
                case ListViewEditMode.DelayedClick:
                    {
                    // Cancels the pending delayed edit so a double click does not also open an
                    // editor.
                    m_clickTimer.Enabled = false;
                    m_isItemSelected = false;
                    break;
                    }
                case ListViewEditMode.DoubleClick:
                    {
                    // EventArgs carries no coordinates, so the cursor's current screen position is
                    // converted to client coordinates.
                    p = this.PointToClient (Cursor.Position);
                    EditSubitemAt (p);
                    break;
                    }
                }
            }

        //---------------------------------------------------------------------------------------------
        //! EditSubitemAt
        //---------------------------------------------------------------------------------------------
        private void EditSubitemAt(Point p)
            {
            // determine which item was clicked, and if a valid subitem was clicked then start editing
            ListViewItem item;
            // Returns -1 when no row was hit or the point lies past the last column.
            int SubItem = this.GetSubItemAt(p.X, p.Y, out item);
            if(SubItem >= 0)
                {
                // Only announces the click; editing begins when a handler calls StartEditing.
                OnSubItemClicked (new SubItemEventArgs (item, SubItem));
                }
            }

        /// <summary>
        /// Gets the control that created the sub item editor or null
        /// <see cref="ListViewEdit.EditingControl"/>
        /// </summary>
        public Control EditingControl
            {
            // Non-null only between StartEditing and EndEditing.
            get { return m_editControl; }
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        protected virtual void OnSubItemBeginEditing(SubItemEventArgs e)
            {
            if (null != SubItemBeginEditing)
                SubItemBeginEditing (this, e);
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        protected virtual void OnSubItemEndEditing(SubItemEndEditingEventArgs e)
            {
            if (null != SubItemEndEditing)
                SubItemEndEditing (this, e);

            // In delayed mode the edited row is deselected if the cursor is still over it. The
            // next press then finds it unselected, so m_isItemSelected stays false and that click
            // only reselects the row instead of opening another delayed edit.
            if (EditMode == ListViewEditMode.DelayedClick)
                {
                Point p = this.PointToClient (Cursor.Position);
                if (e.Item == this.GetItemAt (p.X, p.Y))
                    e.Item.Selected = false;
                }
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        protected virtual void OnSubItemClicked(SubItemEventArgs e)
            {
            if (null != SubItemClicked)
                SubItemClicked (this, e);
            }

        //---------------------------------------------------------------------------------------------
        //! StartEditing
        //---------------------------------------------------------------------------------------------
        public void StartEditing(Control c, ListViewItem Item, int SubItem)
            {
            // Handlers are notified before the editor is positioned or shown.
            OnSubItemBeginEditing (new SubItemEventArgs (Item, SubItem));

            Point zero;
            // Throws if SubItem is not below the column count, or if Item is null.
            Rectangle rc = GetSubItemBounds (Item, SubItem);

            // calculate the screen offset to take the borders of the listview and the
            // editor control ito account - would not be necessary if they were the same
            // but the visibility of some borders might change when the control is parented
            // to the listview
            rc.Inflate (-1, -1);
            // Clips the part that is scrolled off to the left. Example: X = -20 and Width = 100
            // become X = 0 and Width = 80.
            if (rc.X < 0)
                {
                rc.Width += rc.X;
                rc.X = 0;
                }
            // Clips the part beyond the list view's right edge.
            if (rc.X + rc.Width > Width)
                {
                rc.Width = Width - rc.Left;
                }
            // Converts from list-view client coordinates to the coordinates of the list view's
            // parent.
            rc.Offset (this.Left, this.Top);
            zero = new Point (0, 0);
            Point a = this.Parent.PointToScreen (zero);
            Point b = c.Parent.PointToScreen (zero);
            // Shifts by the difference between the screen origins of the two parents, so the
            // rectangle is valid in the editor's parent. Both this.Parent and c.Parent must be
            // non-null.
            rc.Offset (a.X - b.X, a.Y - b.Y);

            c.Bounds = rc;
            // The editor starts with the current cell text.
            c.Text = Item.SubItems[SubItem].Text;
            c.Visible = true;
            c.BringToFront ();
            // Focus is needed so that a later LostFocus ends the edit.
            c.Focus();

            m_editControl = c;
            // These handlers are removed again in EndEditing; each StartEditing adds one of each.
            m_editControl.LostFocus += new EventHandler (OnEditControlLostFocus);
            m_editControl.KeyPress += new KeyPressEventHandler (OnEditControlKeyPress);
            // Must run after m_editControl is assigned, because the helper inspects m_editControl
            // and not its parameter.
            RegisterSpecialEditControlHandlers (m_editControl, true);

            // Set last; ProcessCmdKey and WM_CLICK handling use m_editItem to tell that an edit is
            // active.
            m_editItem = Item;
            m_editSubItem = SubItem;		// remember the item's column index
            }


        // Some controls may need specific handlers. We don't let them end inplace editing, we just handle them
        // for our data collection purposes.
        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        private void RegisterSpecialEditControlHandlers(Control control, bool registerEvents)
            {
            // Only a DateTimePicker gets extra handlers: closing its drop-down accepts the edit,
            // and its value changes are watched. The helper acts on m_editControl, so on removal
            // it must run before m_editControl is cleared, as EndEditing does.
            if (true == registerEvents)
                {
                if (null != m_editControl as DateTimePicker)
                    {
                    (m_editControl as DateTimePicker).CloseUp += new EventHandler (OnEditControlLostFocus);
                    (m_editControl as DateTimePicker).ValueChanged += new EventHandler (OnDateTimePickerValueChanged);
                    }
                }
            else
                {
                if (null != m_editControl as DateTimePicker)
                    {
                    (m_editControl as DateTimePicker).CloseUp -= new EventHandler (OnEditControlLostFocus);
                    (m_editControl as DateTimePicker).ValueChanged -= OnDateTimePickerValueChanged;
                    }
                }
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        private void OnEditControlLostFocus(object sender, EventArgs e)
            {
            // Losing focus accepts the edit, as a DateTimePicker CloseUp does.
            EndEditing (true);
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        private void OnDateTimePickerValueChanged(object sender, EventArgs e)
            {
            // The sender must be a DateTimePicker; only RegisterSpecialEditControlHandlers hooks
            // this handler.
            DateTimePicker editControl = (DateTimePicker) sender;
            // Did the user click the checkbox to remove the date value from the cell?
            if (false == editControl.Checked)
                {
                // It's not a checkmark on the down-arrow, so the dropdown is not opening.
                // The checkmark stop the editing, accepting the value, which is an empty string.
                EndEditing (true);
                }
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        private void OnEditControlKeyPress(object sender, KeyPressEventArgs e)
            {
            switch (e.KeyChar)
                {
                case (char) (int) Keys.Escape:
                    {
                        // Escape cancels the edit and keeps the original text.
                        EndEditing (false);
                        break;
                    }

                case (char) (int) Keys.Return:
                    {
                        // Return accepts the edit.
                        EndEditing (true);
                        break;
                    }
                }
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        private string EditControlText
            {
            get
                {
                // Default result is the editor's Text.
                string results = m_editControl.Text;
                // For a ComboBox the selected item's string wins when it is non-empty; otherwise
                // the typed text is used.
                if (m_editControl is ComboBox)
                    {
                    ComboBox editControl = m_editControl as ComboBox;
                    if (null != editControl.SelectedItem
                        && false == String.IsNullOrEmpty (editControl.SelectedItem.ToString ()))
                        results = editControl.SelectedItem.ToString ();
                    }
                else if (m_editControl is DateTimePicker)
                    {
                    DateTimePicker editControl = m_editControl as DateTimePicker;
                    // An unchecked DateTimePicker yields an empty string in place of its displayed
                    // date.
                    if (false == editControl.Checked)
                        results = "";
                    }
                return results;
                }
            }

        //---------------------------------------------------------------------------------------------
        //! EndEditing
        //---------------------------------------------------------------------------------------------
        public void EndEditing(bool AcceptChanges)
            {
            // Returns early when no edit is active, so repeated calls, such as one from LostFocus
            // after Enter has already ended the edit, do nothing.
            if (null == m_editControl)
                return;

            ListViewItem Item = m_editItem;
            int SubItem = m_editSubItem;

            String strDisplay;
            // When the edit is cancelled the cell's current text is passed on unchanged, and the
            // event's Cancel flag is the inverse of AcceptChanges.
            if (false == AcceptChanges)
                strDisplay = m_editItem.SubItems[m_editSubItem].Text;
            else
                strDisplay = EditControlText;

            SubItemEndEditingEventArgs ex = new SubItemEndEditingEventArgs (Item, SubItem, strDisplay, !AcceptChanges);

            // Handlers are removed before the control is hidden, so hiding it cannot re-enter this
            // method through LostFocus.
            m_editControl.LostFocus -= new EventHandler (OnEditControlLostFocus);
            m_editControl.KeyPress -= new KeyPressEventHandler (OnEditControlKeyPress);

            RegisterSpecialEditControlHandlers (m_editControl, false);

            m_editControl.Visible = false;
            // Cleared before the event is raised, so handlers see EditingControl as null.
            m_editControl = null;

            // Handlers may rewrite DisplayText or set Cancel; the values are read back right
            // after.
            OnSubItemEndEditing (ex);

            // set the subitem's text to the edited value, unless ESCAPE was pressed
            if (!ex.Cancel && null != m_editItem)
                m_editItem.SubItems[m_editSubItem].Text = ex.DisplayText;

            // -1 marks that no column is being edited.
            m_editItem = null;
            m_editSubItem = -1;
            }

        //---------------------------------------------------------------------------------------------
        //! OnDrawItem
        //---------------------------------------------------------------------------------------------
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
            {
            base.OnDrawItem (e);
            // Rows are not drawn by default; each cell is painted in OnDrawSubItem.
            e.DrawDefault = false;
            }

        //---------------------------------------------------------------------------------------------
        //! OnDrawColumnHeader
        //---------------------------------------------------------------------------------------------
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
            {
            // Column headers use default drawing.
            e.DrawDefault = true;
            base.OnDrawColumnHeader (e);
            }

        //---------------------------------------------------------------------------------------------
        //! OnDrawSubItem
        //---------------------------------------------------------------------------------------------
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
            {

            // Looks up the column keyed by the ColumnId.Display name. When no such column exists
            // this is -1, which matches no ColumnIndex, so every cell is drawn by default.
            int customColIndex = this.Columns.IndexOfKey (ColumnId.Display.ToString ());

            if (e.ColumnIndex == customColIndex)
                {
                // A selected row's cell is filled with the system highlight colour; otherwise the
                // normal background is drawn.
                if (e.Item.Selected)
                    {
                    Color well = SystemColors.Highlight;
                    e.Graphics.FillRectangle (new SolidBrush (well), e.Bounds);
                    }
                else
                    {
                    e.DrawBackground ();
                    }
                // Cells in this column must be ListViewEditSubItem instances for the cast to
                // succeed.
                ListViewEditSubItem lvSI = (e.Item.SubItems[customColIndex] as ListViewEditSubItem);
                if (lvSI.GetImageIndex () == 1)
                    {
                    }
                }
            else
                {
                // All other columns are drawn by default.
                e.DrawDefault = true;
                }
            base.OnDrawSubItem (e);
            }
        #endregion
    }
}
