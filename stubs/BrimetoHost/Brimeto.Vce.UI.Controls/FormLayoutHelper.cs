// Stand-in for Brimeto.Vce.UI.Controls.FormLayoutHelper of the host application: checks for placing saved windows.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public static class FormLayoutHelper
    {
        /// <summary>Whether the point lies on one of the screens' working areas.</summary>
        public static bool PointIsVisible(Point point) => Screen.AllScreens.Any(s => s.WorkingArea.Contains(point));
    }
}
