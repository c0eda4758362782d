// Stand-in for WPF's System.Windows.Media.Media3D.Rect3D (PresentationCore), which Mono lacks:
// loaded at run time only, with the members the parts use.
namespace System.Windows.Media.Media3D
{
    public struct Rect3D
    {
        public Rect3D(double x, double y, double z, double sizeX, double sizeY, double sizeZ)
        {
            X = x;
            Y = y;
            Z = z;
            SizeX = sizeX;
            SizeY = sizeY;
            SizeZ = sizeZ;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double SizeX { get; set; }
        public double SizeY { get; set; }
        public double SizeZ { get; set; }
    }
}
