// Stand-in for Infragistics.Win.UltraWinToolbars.SharedProps of the Infragistics WinForms controls: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The properties a tool shares with its instances on every toolbar.</summary>
    public class SharedProps
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string Caption { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipTextFormatted { get; set; }
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
    }
}
