// Stand-in for the host SDK's result of a camera image export (Brimeto.Vce.Data.MobileMapping): the image's pixels and the camera's pose.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingCameraImageExport
    {
        public byte[] ImageBuffer { get; set; }
        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
        public Brimeto.Vce.Geometry.Point3D CameraPos { get; set; }
        public double HeadingDeg { get; set; }
        public double PitchDeg { get; set; }
        public double RollDeg { get; set; }
    }
}
