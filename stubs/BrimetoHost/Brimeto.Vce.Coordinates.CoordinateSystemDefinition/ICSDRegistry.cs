// Stand-in for the host application's coordinate system library: where the current coordinate system database lies.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public interface ICSDRegistry
    {
        string CurrentCSDPath { get; }
    }
}
