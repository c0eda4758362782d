// Stand-in for WPF's System.Windows.Media.Media3D.Point3D (PresentationCore), which Mono lacks:
// loaded at run time only, with the members the parts use.
namespace System.Windows.Media.Media3D
{
    public struct Point3D
    {
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
