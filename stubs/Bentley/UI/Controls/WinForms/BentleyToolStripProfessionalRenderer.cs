// Stand-in for Bentley.UI.Controls.WinForms.BentleyToolStripProfessionalRenderer of the design application's UI
// library (not available here): the renderer its tool strips share, the plain professional renderer.
using System.Windows.Forms;

namespace Bentley.UI.Controls.WinForms
{
    public class BentleyToolStripProfessionalRenderer : ToolStripProfessionalRenderer
    {
        private static readonly BentleyToolStripProfessionalRenderer s_sharedInstance = new BentleyToolStripProfessionalRenderer();

        public static BentleyToolStripProfessionalRenderer SharedInstance
        {
            get { return s_sharedInstance; }
        }
    }
}
