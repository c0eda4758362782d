// Stand-in for Bentley.UI.Controls.WinForms.ListViewEx of the design application's UI library (not available here):
// a list view that tells a right click on its column headers apart from one on its items.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class ListViewEx : ListView
    {
        private const int WM_CONTEXTMENU = 0x007B;

        public delegate void ListViewExRightClickEventHandler(object sender, RightClickEventArgs e);

        public class RightClickEventArgs : EventArgs
        {
            public RightClickEventArgs(Point location)
            {
                Location = location;
            }

            public Point Location { get; private set; }
        }

        public event ListViewExRightClickEventHandler ColumnRightClick;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONTEXTMENU && null != ColumnRightClick)
            {
                Point screen = new Point((short)((long)m.LParam & 0xFFFF), (short)(((long)m.LParam >> 16) & 0xFFFF));
                Point client = PointToClient(screen);
                int itemsTop = Items.Count > 0 ? GetItemRect(0).Top : ClientSize.Height;
                if (client.Y < itemsTop)
                    ColumnRightClick(this, new RightClickEventArgs(client));
            }
            base.WndProc(ref m);
        }
    }
}
