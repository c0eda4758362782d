// Stand-in for the CAD library's Teigha.DatabaseServices.LineAngularDimension2: angle between two lines.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class LineAngularDimension2 : Dimension
    {
        public LineAngularDimension2() { }
        public LineAngularDimension2(Point3d line1Start, Point3d line1End, Point3d line2Start, Point3d line2End, Point3d arcPoint, string dimensionText, ObjectId dimensionStyle)
        {
            XLine1Start = line1Start; XLine1End = line1End; XLine2Start = line2Start; XLine2End = line2End; ArcPoint = arcPoint;
            DimensionText = dimensionText; DimensionStyle = dimensionStyle;
        }

        public Point3d XLine1Start { get; set; }
        public Point3d XLine1End { get; set; }
        public Point3d XLine2Start { get; set; }
        public Point3d XLine2End { get; set; }
        public Point3d ArcPoint { get; set; }

        public override double Measurement => (XLine1End - XLine1Start).GetAngleTo(XLine2End - XLine2Start);

        protected override Point3d[] DefiningPoints
        {
            get => new[] { XLine1Start, XLine1End, XLine2Start, XLine2End, ArcPoint };
            set { XLine1Start = value[0]; XLine1End = value[1]; XLine2Start = value[2]; XLine2End = value[3]; ArcPoint = value[4]; }
        }
    }
}
