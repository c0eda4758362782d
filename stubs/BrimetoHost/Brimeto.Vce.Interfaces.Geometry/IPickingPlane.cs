// Stand-in for Brimeto.Vce.Interfaces.Geometry.IPickingPlane of the host application's SDK: a plane the user can pick points on, which is switched on or off.
namespace Brimeto.Vce.Interfaces.Geometry
{
    public interface IPickingPlane
    {
        bool IsActive { get; }
    }
}
