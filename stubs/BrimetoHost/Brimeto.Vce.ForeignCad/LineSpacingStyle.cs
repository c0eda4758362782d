// Stand-in for the host application's SDK's line spacing kind of a multi-line text.
namespace Brimeto.Vce.ForeignCad
{
    public enum LineSpacingStyle
    {
        AtLeast,
    }
}
