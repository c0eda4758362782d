// Stand-in for Brimeto.Vce.ForeignCad.TextOrientationMode of the host application's SDK: how a dimension's text is turned.
namespace Brimeto.Vce.ForeignCad
{
    public enum TextOrientationMode
    {
        Aligned,
        FollowTrueNorth,
    }
}
