// Stand-in for Bentley.UI.Controls.WinForms.ListViewImageSort of the design application's UI library (not available
// here): compares two list view items by the item's image index.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class ListViewImageSort : IComparer
    {
        public ListViewImageSort(int column)
        {
        }

        public int Compare(object x, object y)
        {
            return ((ListViewItem)x).ImageIndex.CompareTo(((ListViewItem)y).ImageIndex);
        }
    }
}
