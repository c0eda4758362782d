// Stand-in for Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager.MaterialSiteManagerDlg of the host application: the host's
// material and site manager dialog, opened on a material, giving back the site improvement material chosen. The plain dialog
// shows the material it was opened on and gives that one back.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager
{
    public class MaterialSiteManagerDlg : Form
    {
        public MaterialSiteManagerDlg(Brimeto.Vce.Data.Construction.Materials.MaterialBase material)
        {
            SiteImprovement = material?.SerialNumber ?? 0;
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = material?.Name ?? string.Empty });
            var close = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            Controls.Add(close);
            AcceptButton = close;
        }

        /// <summary>The serial number of the site improvement material chosen (0: none).</summary>
        public uint SiteImprovement { get; }
    }
}
