// Stand-in for Brimeto.Vce.GraphicsEngineHoops.CameraCache of the host application's graphics engine: the camera a view's cache
// keeps (plain: the camera last set on the view, in world coordinates).
namespace Brimeto.Vce.GraphicsEngineHoops
{
    public class CameraCache
    {
        /// <summary>The camera in world coordinates.</summary>
        public CameraInfo CameraInfoWorld { get; set; } = new CameraInfo(default(Brimeto.Vce.Geometry.Point3D), new Brimeto.Vce.Geometry.UnitVector3D(0.0, 1.0, 0.0));
    }
}
