// Stand-in for Brimeto.Vce.ForeignCad.TextPositionMode of the host application's SDK: where a dimension's text sits.
namespace Brimeto.Vce.ForeignCad
{
    public enum TextPositionMode
    {
        Automatic,
        Centre,
    }
}
