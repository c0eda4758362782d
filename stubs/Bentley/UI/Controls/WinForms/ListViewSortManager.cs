// Stand-in for Bentley.UI.Controls.WinForms.ListViewSortManager of the design application's UI library (not available
// here): sorts a list view by the clicked column, each column compared by the sort type given for it.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class ListViewSortManager : IComparer
    {
        private readonly ListView m_listView;
        private readonly Type[] m_sortTypes;

        public ListViewSortManager(ListView listView, Type[] sortTypes, int column, SortOrder sortOrder)
        {
            m_listView = listView;
            m_sortTypes = sortTypes;
            Column = column;
            SortOrder = sortOrder;
            m_listView.ColumnClick += (sender, e) =>
            {
                SortOrder = (e.Column == Column && SortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
                Column = e.Column;
                m_listView.Sort();
            };
            m_listView.ListViewItemSorter = this;
        }

        public int Column { get; private set; }

        public SortOrder SortOrder { get; private set; }

        public int Compare(object x, object y)
        {
            if (Column < 0 || Column >= m_sortTypes.Length || SortOrder == SortOrder.None)
                return 0;
            IComparer comparer = (IComparer)Activator.CreateInstance(m_sortTypes[Column], Column);
            int result = comparer.Compare(x, y);
            return SortOrder == SortOrder.Descending ? -result : result;
        }
    }
}
