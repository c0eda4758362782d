// Stand-in for Brimeto.Vce.UI.Controls.ScanWindowType of the host application's SDK: the role of a scan registration view window.
namespace Brimeto.Vce.UI.Controls
{
    public enum ScanWindowType
    {
        UnKnow,
        Reference,
        Moving,
        Result,
    }
}
