// Stand-in for Infragistics.Win.UltraWinToolbars.ToolBase of the Infragistics WinForms controls: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A toolbar or menu tool, identified by its key.</summary>
    public class ToolBase
    {
        public ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public object Tag { get; set; }

        /// <summary>The tool's own properties (those the designer's resources set).</summary>
        public SharedProps SharedPropsInternal => SharedProps;

        public string ForceApplyResources { get; set; }
    }
}
