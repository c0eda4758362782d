// Stand-in for Brimeto.CoreX.CSD.IEPSG of the host application's SDK: writes a coordinate system record as its EPSG name.
namespace Brimeto.CoreX.CSD
{
    public interface IEPSG
    {
        string Write(IRecord record, csdCoordinateSystemPart part);
    }
}
