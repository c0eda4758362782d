// Stand-in for Bentley.UI.Controls.WinForms.ListViewDateSort of the design application's UI library (not available
// here): compares two list view items by the sub item's text read as a date.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class ListViewDateSort : IComparer
    {
        private readonly int m_column;

        public ListViewDateSort(int column)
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
            DateTime a, b;
            bool hasA = DateTime.TryParse(Text(x), out a), hasB = DateTime.TryParse(Text(y), out b);
            if (hasA && hasB)
                return a.CompareTo(b);
            return hasA.CompareTo(hasB);
        }
    }
}
