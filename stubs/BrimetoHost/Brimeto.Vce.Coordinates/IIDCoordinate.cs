// Stand-in for Brimeto.Vce.Coordinates.IIDCoordinate of the host application's SDK: a coordinate that names the raw record it came from.
namespace Brimeto.Vce.Coordinates
{
    public interface IIDCoordinate : ICoordinate
    {
        uint UniqueID { get; set; }
    }
}
