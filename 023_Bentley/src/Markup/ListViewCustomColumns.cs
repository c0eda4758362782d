using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Bentley.Markup
    {
    //-------------------------------------------------------------------------------------------
    //! A specific version of ListViewEdit that contains columns for markup properties.
    //-------------------------------------------------------------------------------------------
    public class ListViewCustomColumns : ListViewEdit
        {
        /// <summary>
        /// The most recently constructed instance, which GetInstance returns.
        /// </summary>
        private static ListViewCustomColumns s_this;

        ColumnListType m_colListType;

        private MarkupManagerCoreControl m_parentForm;
        public bool m_viewAll;
        List<ColumnInfo> m_displayedColumnList;
        List<int> m_selectedItemIdList;

        ContextMenuStrip m_contextMenuStrip;
        ContextMenuStrip m_headerContextMenuStrip;


        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        public ListViewCustomColumns(MarkupManagerCoreControl parentForm, ColumnListType colListType)
            {
            ListViewCustomColumns.s_this = this;

            m_parentForm = parentForm;
            m_colListType = colListType;
            
            m_viewAll = false;
            m_selectedItemIdList = new List<int> ();
            m_displayedColumnList = new List<ColumnInfo> ();

            m_parentForm.FormIsClosing += new EventHandler (this.FormIsClosingHandler);

            Initialize ();
            }

        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        protected override void Dispose(bool disposing)
            {
            base.Dispose( disposing );
            }

        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        public void FormIsClosingHandler(object sender, EventArgs e)
            {
            }

        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        public static ListViewCustomColumns GetInstance ()
            {
            return s_this;
            }

        //=======================================================================================
        //! View all subItems in ListView
        // @bsimethod
        //=======================================================================================
        public bool ViewAll
            {
            get { return m_viewAll; }
            set { m_viewAll = value; }
            }

        //=======================================================================================
        //! Set context menu
        // @bsimethod
        //=======================================================================================
        public void SetContextMenu(ContextMenuStrip ctxMenu)
            {
            m_contextMenuStrip = ctxMenu;
            // The item menu becomes active now. SetHeaderContextMenu replaces it, and WndProc or
            // listView_MouseDown switch back.
            this.ContextMenuStrip = m_contextMenuStrip;
            }

        //=======================================================================================
        //! Set header context menu
        //! This method must be called after the SetContextMenu method
        // @bsimethod
        //=======================================================================================
        public void SetHeaderContextMenu(ContextMenuStrip ctxMenu)
            {
            m_headerContextMenuStrip = ctxMenu;
            // Leaves the header menu active until the next right-button press over the list.
            // Calling SetContextMenu after this would leave the item menu active instead.
            this.ContextMenuStrip = m_headerContextMenuStrip;
            }

        //=======================================================================================
        //! OnColumnClick
        // @bsimethod
        //=======================================================================================
        protected override void OnColumnClick(ColumnClickEventArgs e)
            {
            base.OnColumnClick (e);
            }

        //=======================================================================================
        //! WndProc
        // @bsimethod
        //=======================================================================================
        protected override void WndProc(ref Message m)
            {
            #region MouseEvent Constants
            int WM_LBUTTONDOWN  = 0x0201;
            int WM_LBUTTONUP    = 0x0202;
            int WM_LBUTTONDBLCLK= 0x0203;
            int WM_RBUTTONDOWN  = 0x0204;
            int WM_RBUTTONUP    = 0x0205;
            int WM_RBUTTONDBLCLK= 0x0206;
            int WM_MBUTTONDOWN  = 0x0207;
            int WM_MBUTTONUP    = 0x0208;
            int WM_MBUTTONDBLCLK= 0x0209;
            #endregion

            // A right press on the list body restores the item menu. listView_ColumnRightClick
            // selects the header menu for header clicks.
            if (m.Msg == WM_RBUTTONDOWN)  /* we must show ContextMenu when right-clicking the header */
                {
                this.ContextMenuStrip = m_contextMenuStrip;
                }
            // Mouse presses, releases and double-clicks over empty space are dropped before the
            // native control sees them. Clicking blank area therefore never changes the selection.
            if (m.Msg == WM_LBUTTONDOWN ||
                m.Msg == WM_RBUTTONDOWN ||
                m.Msg == WM_MBUTTONDOWN ||
                m.Msg == WM_LBUTTONUP ||
                m.Msg == WM_RBUTTONUP ||
                m.Msg == WM_MBUTTONUP ||
                m.Msg == WM_LBUTTONDBLCLK ||
                m.Msg == WM_RBUTTONDBLCLK ||
                m.Msg == WM_MBUTTONDBLCLK)
                {
                IntPtr lParam = m.LParam;
                // lParam packs client coordinates with x in the low word and y in the high word.
                // Example: 0x00320064 gives x = 100 and y = 50.
                Int32 lpm = lParam.ToInt32();
                int x = lpm & 0xFFFF;
                int y = lpm >> 16;
                ListViewItem item = this.GetItemAt (x, y);
                if (null == item) /* we must prevent items from being selectable when we have an empty space in the ListView */
                    return;
                }
            base.WndProc (ref m);
            }

        //=======================================================================================
        //! listView_MouseDown
        // @bsimethod
        //=======================================================================================
        public void listView_MouseDown(object sender, MouseEventArgs e)
            {
            if (e.Button == MouseButtons.Right)
                {
                this.ContextMenuStrip = this.m_contextMenuStrip;
                }
            }

        //=======================================================================================
        //! listView_ColumnRightClick
        // @bsimethod
        //=======================================================================================
        public void listView_ColumnRightClick(object sender, Bentley.UI.Controls.WinForms.ListViewEx.RightClickEventArgs e)
            {
            this.ContextMenuStrip = m_headerContextMenuStrip;
            }

        //=======================================================================================
        //! listView_ColumnReordered
        // @bsimethod
        //=======================================================================================
        public void listView_ColumnReordered(object sender, ColumnReorderedEventArgs e)
            {
            // The first display position is pinned: no column can be dragged into it or out of it.
            if (e.OldDisplayIndex == 0 || e.NewDisplayIndex == 0)
                e.Cancel = true;
            }

        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        private void CreateDisplayedColumnList()
            {
            // sort the column list into Id order since it is the order in which the application expects the
            // sub items in the list to appear. The column order is changeable by the user (by dragging a
            // header item). The SubItems array is not (the columnIndex).
            ColumnInfoManager colInfoMgr = ColumnInfoManager.GetInstance (m_colListType, this.m_parentForm.Controller);

            int numColumns = colInfoMgr.GetTotalColumns();
            int lastColId = -1;
            List<int> idOrder = new List<int> ();
            List<ColumnInfo> hiddenList = new List<ColumnInfo> ();
            /*
             * Insert the columns in order by the Id, excluding
             * any columns that are hidden by default. Put all the hidden 
             * columns at the end of the list.
             * Required because the list view ordering does not reflect this.
             */
            for (int ix = 0; ix < numColumns; ix++)
                {

                // Each entry is a clone of the manager's column info.
                ColumnInfo ciSource = colInfoMgr.GetColumnInfo (ix);

                ColumnInfo ciCopy = (ColumnInfo) ciSource.Clone ();
                int columnId = Convert.ToInt32 (ciCopy.Id);
                if (-1 == columnId)
                    {
                    hiddenList.Add (ciCopy);
                    continue;
                    }
                else if (columnId < lastColId)
                    {
                    // find the position in the list to insert into.
                    int position = 0;
                    // Inserts before the first tracked id not smaller than columnId. Example:
                    // idOrder {1, 4, 7} and columnId 3 give position 1.
                    for (int iy = 0; iy < idOrder.Count; iy++)
                        {
                        if (columnId <= idOrder[iy])
                            {
                            position = iy;
                            break;
                            }
                        }
                    m_displayedColumnList.Insert (position, ciCopy);
                    idOrder.Insert (position, columnId);		// track it for checking where to insert next one
                    continue;
                    }
                else // is inserting at the end
                    {
                    m_displayedColumnList.Add (ciCopy);
                    idOrder.Add (columnId);	// track it for checking where to insert next one
                    lastColId = columnId;
                    }
                }
            // Hidden columns come after all ordered ones, in the manager's order.
            for (int ix = 0; ix < hiddenList.Count; ix++)
                m_displayedColumnList.Add (hiddenList[ix]);

            /* Clean up */
            hiddenList.Clear ();
            idOrder.Clear ();
            }

        //=======================================================================================
        //! Initialize
        // @bsimethod
        //=======================================================================================
        public void Initialize()
            {
            CreateDisplayedColumnList();

            //! Build the actual list of columns
            //! If columns were removed since last use this routine, those columns will not be displayed
            //! but will be displayed as shown in the above routine - once the program starts again.
            ColumnHeader colHdr;
            ColumnInfo colInfo;
            for (int ix = 0; ix < m_displayedColumnList.Count; ix++)
                {
                colInfo = m_displayedColumnList[ix];
                // Undisplayed columns are added with zero width rather than left out, so Columns
                // indices stay aligned with sub item indices.
                int initialWidth = colInfo.Width;
                if (false == colInfo.Displayed)
                    initialWidth = 0;

                colHdr = (ColumnHeader) new ColumnHeader ();
                colHdr.Width = initialWidth;
                // Keyed by the Id text, so lookups such as Columns.IndexOfKey can find a column by
                // its id.
                colHdr.Name = colInfo.Id.ToString ();
                colHdr.Text = colInfo.Name;
                colHdr.TextAlign = colInfo.Alignment;
                // The header keeps its ColumnInfo for later lookup.
                colHdr.Tag = colInfo;

                this.Columns.Add (colHdr);
                }
            ViewAll = true;
            }
        }
    }
