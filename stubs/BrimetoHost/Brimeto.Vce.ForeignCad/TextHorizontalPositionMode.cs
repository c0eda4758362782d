// Stand-in for Brimeto.Vce.ForeignCad.TextHorizontalPositionMode of the host application's SDK: where a dimension's text sits along its line.
namespace Brimeto.Vce.ForeignCad
{
    public enum TextHorizontalPositionMode
    {
        Centered,
        CenteredBetweenExtensionLines,
    }
}
