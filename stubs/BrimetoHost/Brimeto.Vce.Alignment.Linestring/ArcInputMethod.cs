// Stand-in for Brimeto.Vce.Alignment.Linestring.ArcInputMethod of the host application's SDK: the values an arc element was given.
namespace Brimeto.Vce.Alignment.Linestring
{
    public enum ArcInputMethod
    {
        EndPoint,
        BearingRadius,
        ChordAndLength,
        AngleAndLength
    }
}
