// Stand-in for Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs of the Infragistics WinForms controls (not served): the tab newly chosen.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) => Tab = tab;

        public UltraTab Tab { get; }
    }
}
