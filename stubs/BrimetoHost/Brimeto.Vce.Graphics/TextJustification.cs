// Stand-in for Brimeto.Vce.Graphics.TextJustification of the host application's SDK: where a label stands against its point.
namespace Brimeto.Vce.Graphics
{
    public enum TextJustification
    {
        Left,
        Center,
        Right,
    }
}
