// Stand-in for Brimeto.Vce.Interfaces.UI.CursorStyle of the host application's SDK: the host's cursor shapes, numbered as the UI
// SDK's CursorStyle the commands cast them to (arrow, pick box, cross hairs).
namespace Brimeto.Vce.Interfaces.UI
{
    public enum CursorStyle
    {
        Box = 8,
        Arrow = 16384,
        CrossHairs = 2097152,
    }
}
