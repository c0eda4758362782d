// Stand-in for Brimeto.Vce.Alignment.Linestring.IPointIdLocation of the host application's SDK: a linestring element placed on a project point (by its serial number).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IPointIdLocation
    {
        uint LocationSerialNumber { get; set; }
    }
}
