// Stand-in for Infragistics.Win.HeaderStyle of the Infragistics WinForms controls: how headers are drawn.
namespace Infragistics.Win
{
    public enum HeaderStyle
    {
        Default,
        Standard,
        XPThemed,
        WindowsXPCommand,
        WindowsVista,
    }
}
