// Written from the callers: the designer code of SimaExportData wires these two handlers, which no file holds.
using System;

namespace GARTEBEX.Data.Converter.Sima
{
    public partial class SimaExportData
    {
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
