// Stand-in for Brimeto.Vce.Data.SDE.PointCloudPoint3D of the host application's SDK: a point of a point cloud with its colour.
namespace Brimeto.Vce.Data.SDE
{
    public struct PointCloudPoint3D
    {
        public PointCloudPoint3D(double x, double y, double z, byte red, byte green, byte blue)
        {
            X = x; Y = y; Z = z; Red = red; Green = green; Blue = blue;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }
}
