// Stand-in for Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>Another tab became the active one.</summary>
    public class ActiveTabChangedEventArgs : EventArgs
    {
        /// <summary>The tab that became active.</summary>
        public UltraTab Tab { get; set; }
    }
}
