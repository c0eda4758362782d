// Stand-in for the host's Vis SDK: a list of rows with columns. Each row is a list box item holding one data object; the
// owner builds each cell (EventLoadRowColumn) and reads the cells back into the data (EventSaveRowData).
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CListCtrl : ListBox
    {
        public delegate UIElement LoadRowColumnHandler(CListCtrl oListCtrl, ListBoxItem oRow, int nColumn, object oItemData);
        public delegate void SaveRowDataHandler(CListCtrl oListCtrl, ListBoxItem oRow, UIElementCollection oColumns, object oItemData);

        private readonly List<string> m_oColumns = new List<string>();
        private readonly List<int> m_oWidths = new List<int>();

        public event LoadRowColumnHandler EventLoadRowColumn;
        public event SaveRowDataHandler EventSaveRowData;

        public void AddColumn(string sTitle, int nWidth, bool bSortable, object oTag, object oSort)
        {
            m_oColumns.Add(sTitle);
            m_oWidths.Add(nWidth);
        }

        /// <summary>Adds a row for the data object and builds its cells.</summary>
        public ListBoxItem AddRow(object oItemData)
        {
            var oRow = new CListBoxItem { Tag = oItemData, Content = new StackPanel { Orientation = Orientation.Horizontal } };
            Items.Add(oRow);
            _LoadRow(oRow);
            return oRow;
        }

        public void ReloadRowFromData(object oItemData, bool bSelect)
        {
            var oRow = Items.OfType<ListBoxItem>().FirstOrDefault(r => ReferenceEquals(r.Tag, oItemData));
            if (oRow == null)
                return;
            _LoadRow(oRow);
            if (bSelect)
                SelectedItem = oRow;
        }

        public void SaveControlsToData()
        {
            foreach (var oRow in Items.OfType<ListBoxItem>())
                EventSaveRowData?.Invoke(this, oRow, ((StackPanel)oRow.Content).Children, oRow.Tag);
        }

        public TextBlock GetRowColumnTextBox(string sText, HorizontalAlignment nAlignment)
        {
            return new TextBlock { Text = sText, HorizontalAlignment = nAlignment, VerticalAlignment = VerticalAlignment.Center };
        }

        private void _LoadRow(ListBoxItem oRow)
        {
            var oPanel = (StackPanel)oRow.Content;
            oPanel.Children.Clear();
            for (int nColumn = 0; nColumn < m_oColumns.Count; nColumn++)
            {
                var oCell = EventLoadRowColumn?.Invoke(this, oRow, nColumn, oRow.Tag) ?? new TextBlock();
                if (oCell is FrameworkElement oElement)
                    oElement.Width = m_oWidths[nColumn];
                oPanel.Children.Add(oCell);
            }
        }
    }
}
