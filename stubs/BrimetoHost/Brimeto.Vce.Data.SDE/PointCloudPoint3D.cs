// Stand-in for Brimeto.Vce.Data.SDE.PointCloudPoint3D of the host application's SDK: a point of a point cloud as the
// cloud writers take it.
namespace Brimeto.Vce.Data.SDE
{
    public class PointCloudPoint3D
    {
        public PointCloudPoint3D(double x, double y, double z, int intensity, int classification, int returnNumber)
        {
            X = x; Y = y; Z = z;
            Intensity = intensity; Classification = classification; ReturnNumber = returnNumber;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public int Intensity { get; }
        public int Classification { get; }
        public int ReturnNumber { get; }
    }
}
