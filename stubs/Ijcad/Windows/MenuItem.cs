// Stand-in for the CAD system's Itjp.Ijcad.Windows.MenuItem: an entry of a context menu, with its sub-items and click event.
using System;
using System.Collections.Generic;

namespace Itjp.Ijcad.Windows
{
    public class MenuItem
    {
        public MenuItem(string text) { Text = text; }

        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public List<MenuItem> MenuItems { get; } = new List<MenuItem>();

        public event EventHandler Click;

        /// <summary>Runs the entry as a click on it would.</summary>
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
