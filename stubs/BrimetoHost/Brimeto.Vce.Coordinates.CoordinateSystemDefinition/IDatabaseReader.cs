// Stand-in for the host application's coordinate system library: reads a coordinate system database.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public interface IDatabaseReader
    {
        void Read(string path);
    }
}
