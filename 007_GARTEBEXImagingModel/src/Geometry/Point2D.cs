namespace GARTEBEX.Imaging.Model.Geometry
{
    /// <summary>
    /// Describes a 2D point in model units.
    /// </summary>
    public class Point2D
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
