// Stand-in for Brimeto.Vce.Interfaces.Geometry.IDepthPlane of the host application's SDK: a picking plane at a depth across the view.
namespace Brimeto.Vce.Interfaces.Geometry
{
    public interface IDepthPlane : IPickingPlane
    {
    }
}
