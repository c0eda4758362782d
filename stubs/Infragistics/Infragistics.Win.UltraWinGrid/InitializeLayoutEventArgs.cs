// Stand-in for Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The grid lays out its bands and columns.</summary>
    public class InitializeLayoutEventArgs : EventArgs
    {

        public InitializeLayoutEventArgs() { }

        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }

        /// <summary>The layout being initialised.</summary>
        public UltraGridLayout Layout { get; }
    }
}
