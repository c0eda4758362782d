// Stand-in for Brimeto.Vce.Interfaces.Geometry.IGroundPlane of the host application's SDK: a picking plane on the ground.
namespace Brimeto.Vce.Interfaces.Geometry
{
    public interface IGroundPlane : IPickingPlane
    {
    }
}
