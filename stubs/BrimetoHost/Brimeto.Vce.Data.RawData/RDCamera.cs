// Stand-in for Brimeto.Vce.Data.RawData.RDCamera of the host application's SDK: the interior orientation of a camera (focal length CK, principal point X0/Y0, rotations, distortion terms, pixel size and sensor size in pixels), kept as given.
using Brimeto.Vce.Interfaces.Geodetic.Optical;

namespace Brimeto.Vce.Data.RawData
{
    public class RDCamera : RawDataBase, ICamera
    {
        public RDCamera(uint serialNumber) : base(serialNumber) { }

        public double CK { get; set; }
        public double Kappa { get; set; }
        public double Phi { get; set; }
        public double Omega { get; set; }
        public double S0 { get; set; }
        public double C0 { get; set; }
        public double Z0 { get; set; }
        public double I { get; set; }
        public double K1 { get; set; }
        public double P1 { get; set; }
        public double P2 { get; set; }
        public double PixelSize { get; set; }
        public int MaxColumns { get; set; }
        public int MaxRows { get; set; }
        public double X0 { get; set; }
        public double Y0 { get; set; }

        /// <summary>The camera's exterior calibration (rotations and offset), as last set.</summary>
        public Brimeto.Vce.Geometry.BiVector3D BiVectorAngle { get; private set; }

        public Brimeto.Vce.Geometry.Vector3D VectorOffset { get; private set; } = new Brimeto.Vce.Geometry.Vector3D(0, 0, 0);

        public void SetExteriorCalibration(Brimeto.Vce.Geometry.BiVector3D angles, Brimeto.Vce.Geometry.Vector3D offset)
        {
            BiVectorAngle = angles;
            VectorOffset = offset;
        }
    }
}
