/*
 * Read-only event data naming a list-view row and a column index. ListViewEdit raises it for cell
 * clicks and for the start of editing, and SubItemEndEditingEventArgs extends it with the edit
 * result.
 */
using System;
using System.Windows.Forms;

namespace Bentley.Markup
    {
    //=======================================================================================
    //! This class provides additional info about a subitem event.
    // @bsiclass
    //=======================================================================================
    public class SubItemEventArgs : EventArgs
        {
        private ListViewItem m_item;
        /// <summary>
        /// A Columns index, which also indexes Item.SubItems, not a display position. GetNextItem
        /// and GetPreviousItem always pass 1.
        /// </summary>
        private int m_subItemIndex = -1;
        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        public SubItemEventArgs(ListViewItem item, int subItem)
            {
            m_subItemIndex = subItem;
            m_item = item;
            }
        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        public int SubItem { get { return m_subItemIndex; } }
        //=======================================================================================
        // @bsimethod
        //=======================================================================================
        public ListViewItem Item { get { return m_item; } }
        }
    }
