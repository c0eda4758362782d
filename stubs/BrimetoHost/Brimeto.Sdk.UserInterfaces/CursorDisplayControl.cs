// Stand-in for the host's cursor display control of a view: a plain WinForms control whose context menu lists the items' names.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Sdk.UserInterfaces
{
    public class CursorDisplayControl : Control
    {
        public void ShowContextMenu(IEnumerable<IMenuItemController> items, Point pos)
        {
            var menu = new ContextMenuStrip();
            foreach (var item in items)
            {
                menu.Items.Add(item.ToString());
            }
            menu.Show(this, pos);
        }
    
        /// <summary>The cursor shape the view shows over this control.</summary>
        public new ViewCursorType Cursor { get; set; }
    }
}
