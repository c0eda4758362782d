/*
 * A list-view subitem that carries an integer image index. ListViewEdit reads the index through
 * GetImageIndex when it paints the Display column.
 */
using System;
using System.Windows.Forms;

namespace Bentley.Markup
    {
    public class ListViewEditSubItem : ListViewItem.ListViewSubItem
        {
        public int m_imageIndex;

        public ListViewEditSubItem(ListViewItem lvi, String str) : base (lvi, str)
            {

            }

        public void SetImageIndex(int imageIndex)
            {
            m_imageIndex = imageIndex;
            }
        public int GetImageIndex()
            {
            return m_imageIndex;
            }
        }
    }
