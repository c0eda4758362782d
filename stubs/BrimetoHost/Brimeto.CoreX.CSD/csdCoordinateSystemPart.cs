// Stand-in for Brimeto.CoreX.CSD.csdCoordinateSystemPart of the host application's SDK: which part of a coordinate system a writer writes.
namespace Brimeto.CoreX.CSD
{
    public enum csdCoordinateSystemPart
    {
        csdCoordinateSystemPartRepeat,
        csdCoordinateSystemPartDatum,
        csdCoordinateSystemPartProjection,
    }
}
