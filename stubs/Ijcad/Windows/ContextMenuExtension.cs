// Stand-in for the CAD system's Itjp.Ijcad.Windows.ContextMenuExtension: entries added to the host's right-click menu.
using System.Collections.Generic;

namespace Itjp.Ijcad.Windows
{
    public class ContextMenuExtension
    {
        public string Title { get; set; } = "";
        public List<MenuItem> MenuItems { get; } = new List<MenuItem>();
    }
}
