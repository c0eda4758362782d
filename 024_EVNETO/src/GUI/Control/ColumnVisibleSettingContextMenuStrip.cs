/*
 * Adds one submenu whose dropdown is rebuilt at each opening, with a check item for every column
 * of the assigned grid; toggling an item shows or hides that column. A click on a check item
 * cancels the dropdown close that follows it, so several columns can be toggled in one visit, and
 * closing the submenu closes the whole strip. Grid must be set before the submenu opens, or the
 * dropdown stays empty.
 */
using System;
using System.Windows.Forms;

namespace EVNETO.GUI.Control
{
    internal class ColumnVisibleSettingContextMenuStrip : ContextMenuStrip
    {
        public DataGridView Grid { get; set; }

        public int ColumnIndex { get; set; } = -1;

        public ColumnVisibleSettingContextMenuStrip()
        {
            Text = "列の表示切替";

            // メニュー項目のインスタンス作成
            ToolStripMenuItem rootItem = new ToolStripMenuItem(Text);
            Items.Add(rootItem);            // ルートアイテムを追加
            // The column list is built here rather than in the constructor, so it reflects the
            // grid's columns and their visibility at the moment the submenu opens.
            rootItem.DropDownOpening += Item_DropDownOpening;
            rootItem.DropDownItemClicked += MenuItemNotCloseOnDropDownItemClicked;
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
        }

        private void Item_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem ti = sender as ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }

            // Items from the previous opening are discarded before the current columns are listed.
            ti.DropDown.Items.Clear();
            // 疑似アイテムをドロップダウンで開いている場合に閉じるようにしている
            ti.DropDownClosed += RootItemDropDownClosed;
            // ドロップダウンで列の表示表示設定
            var g = this.Grid;
            if (g == null)
            {
                return;
            }

            foreach (DataGridViewColumn c in g.Columns)
            {
                ToolStripMenuItem columnItem = new ToolStripMenuItem(c.HeaderText);
                columnItem.CheckOnClick = true;
                // Each item starts from the column's current Visible state, and its Tag keeps the
                // column so Item_CheckedChanged can reach it without a lookup.
                columnItem.Checked = c.Visible;
                columnItem.Tag = c;
                columnItem.CheckedChanged += Item_CheckedChanged;
                ti.DropDown.Items.Add(columnItem);
            }

            // With AutoSize off the dropdown stays 300 pixels high instead of growing with the
            // number of columns.
            ti.DropDown.AutoSize = false;
            ti.DropDown.Height = 300;
        }

        private void RootItemDropDownClosed(object sender, EventArgs e)
        {
            // rootを閉じた時に、自分も閉じる
            this.Close();
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem ti = sender as ToolStripMenuItem;
            if (ti == null)
            {
                return;
            }

            if ((ti.Tag as DataGridViewColumn) != null)
            {
                (ti.Tag as DataGridViewColumn).Visible = ti.Checked;
            }
        }

        // 閉じない メニュー用
        private void MenuItemNotCloseOnDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem i = e.ClickedItem as ToolStripMenuItem;
            if (i == null)
            {
                return;
            }

            // Only check-on-click items keep the menu open; the handler goes on the dropdown's
            // Closing event, which the click would otherwise lead to.
            if (i.CheckOnClick)
            {
                (sender as ToolStripMenuItem).DropDown.Closing += CancelDropDownClosing;
            }
        }

        private void CancelDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            (sender as ToolStripDropDown).Closing -= CancelDropDownClosing;
            e.Cancel = true;
        }
    }
}
