// Stand-in for Brimeto.Vce.GraphicsEngineHoops.CameraInfo of the host application's graphics engine: a camera's target and up
// direction.
namespace Brimeto.Vce.GraphicsEngineHoops
{
    public class CameraInfo
    {
        public CameraInfo(Brimeto.Vce.Geometry.Point3D target, Brimeto.Vce.Geometry.UnitVector3D upVector)
        {
            Target = target;
            UpVector = upVector;
        }

        public Brimeto.Vce.Geometry.Point3D Target { get; }

        public Brimeto.Vce.Geometry.UnitVector3D UpVector { get; }
    }
}
