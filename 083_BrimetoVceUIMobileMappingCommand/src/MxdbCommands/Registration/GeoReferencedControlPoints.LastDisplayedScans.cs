/*
 * Holds a nested record of a run serial and an all-scans flag, plus event data carrying one
 * validity flag.
 */
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class GeoReferencedControlPoints : UserControl
    {
        protected struct LastDisplayedScans
        {
            /// <summary>
            /// A default LastDisplayedScans leaves this null and AllScansInvolved false.
            /// </summary>
            public uint? RunSerial;
            public bool AllScansInvolved;
        }
    }
    public class TargetsValidatedEventArgs : EventArgs
    {
        public bool AllTargetsValid { get; set; }
    }
}
