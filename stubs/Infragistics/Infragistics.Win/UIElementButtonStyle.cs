// Stand-in for Infragistics.Win.UIElementButtonStyle of the Infragistics WinForms controls: how a button is drawn.
namespace Infragistics.Win
{
    public enum UIElementButtonStyle
    {
        Default,
        Flat,
        Button3D,
        Office2010RibbonFileMenu,
    }
}
