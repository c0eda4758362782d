// Stand-in for Bentley.Geometry.DPoint3d of the geometry library (not available here): written from what the iModel importer calls.
namespace Bentley.Geometry
{
    public struct DPoint3d
    {
        public double x;
        public double y;
        public double z;

        public DPoint3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
