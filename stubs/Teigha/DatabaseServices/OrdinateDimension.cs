// Stand-in for the CAD library's Teigha.DatabaseServices.OrdinateDimension: X or Y ordinate of a point.
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class OrdinateDimension : Dimension
    {
        public OrdinateDimension() { }
        public OrdinateDimension(bool useXAxis, Point3d definingPoint, Point3d leaderEndPoint, string dimensionText, ObjectId dimensionStyle)
        {
            UsingXAxis = useXAxis; DefiningPoint = definingPoint; LeaderEndPoint = leaderEndPoint;
            DimensionText = dimensionText; DimensionStyle = dimensionStyle;
        }

        public bool UsingXAxis { get; set; }
        public Point3d Origin { get; set; }
        public Point3d DefiningPoint { get; set; }
        public Point3d LeaderEndPoint { get; set; }

        public override double Measurement => Math.Abs(UsingXAxis ? DefiningPoint.X - Origin.X : DefiningPoint.Y - Origin.Y);

        protected override Point3d[] DefiningPoints
        {
            get => new[] { Origin, DefiningPoint, LeaderEndPoint };
            set { Origin = value[0]; DefiningPoint = value[1]; LeaderEndPoint = value[2]; }
        }
    }
}
