// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabPageControl of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The panel of one tab.</summary>
    public class UltraTabPageControl : Panel
    {
    
        /// <summary>The tab that shows this page.</summary>
        public UltraTab Tab { get; internal set; }
}
}
