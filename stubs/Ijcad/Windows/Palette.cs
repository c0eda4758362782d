// Stand-in for the CAD system's Itjp.Ijcad.Windows.Palette: one page of a palette set, here a tab.
using System.Windows.Forms;

namespace Itjp.Ijcad.Windows
{
    public class Palette
    {
        private readonly TabPage _page;

        internal Palette(TabPage page) { _page = page; }

        public string Name
        {
            get => _page.Text;
            set => _page.Text = value;
        }
    }
}
