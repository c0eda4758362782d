// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabControlStyle of the Infragistics WinForms controls (not served): how tabs are drawn.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Default,
        Flat,
        Office2003,
        VisualStudio2005,
    }
}
