// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK: adding a straight line by its ends.
namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Adds a straight line from start to end; the start is not added again when the poly-seg already ends within the tolerance of it. The stations are those of the line's ends (the stand-in counts stations from BeginStation along the points).</summary>
        public void AddLine(Point3D start, Point3D end, double startStation, double endStation, double tolerance)
        {
            if (Points.Count == 0 || Point3D.Distance2D(Points[Points.Count - 1], start) > tolerance)
                Add(start);
            Add(end);
        }

        /// <summary>Adds a straight line from start to end (as the form with a tolerance, within 1e-9); the elevation is the one the points hold.</summary>
        public void AddLine(Point3D start, Point3D end, double startStation, double endStation, Brimeto.Vce.Alignment.Parameters.Elevation elevation)
            => AddLine(start, end, startStation, endStation, 1e-9);
    }
}
