// The panel's constructor (nothing else calls InitializeComponent or StartListening, which Dispose undoes) and the two
// handlers the designer code wires.
using System;

namespace GARTEBEX.Data.Converter.Sima
{
    public partial class SimaExportData
    {
        public SimaExportData()
        {
            InitializeComponent();
            this.cboSurface.SetEntityType(typeof(Brimeto.Vce.Gem.Model3D), false);
            StartListening();
        }

        // Whether the surface is needed follows these two choices (the exporter checks it when either is set),
        // so a surface error shown for the former choice is cleared.
        private void chkConnectPoint_CheckedChanged(object sender, EventArgs e)
        {
            this.mStatusProvider.SetError(this.cboSurface, String.Empty);
        }

        private void chkRemovePointAtCURNDRNT_CheckedChanged(object sender, EventArgs e)
        {
            this.mStatusProvider.SetError(this.cboSurface, String.Empty);
        }
    }
}
