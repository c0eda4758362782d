// Stand-in for Bentley.UI.Controls.WinForms.ListViewTextSort of the design application's UI library (not available
// here): compares two list view items by the sub item's text.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class ListViewTextSort : IComparer
    {
        private readonly int m_column;

        public ListViewTextSort(int column)
        {
            m_column = column;
        }

        private string Text(object item)
        {
            ListViewItem listViewItem = (ListViewItem)item;
            return m_column < listViewItem.SubItems.Count ? listViewItem.SubItems[m_column].Text : string.Empty;
        }

        public int Compare(object x, object y)
        {
            return string.Compare(Text(x), Text(y), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
