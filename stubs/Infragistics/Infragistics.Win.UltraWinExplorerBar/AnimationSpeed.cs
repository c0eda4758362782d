// Stand-in for Infragistics.Win.UltraWinExplorerBar.AnimationSpeed of the Infragistics WinForms controls (not served): how fast groups open.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum AnimationSpeed
    {
        Slow,
        Medium,
        Fast,
    }
}
