/*
 * Plain data holder for an arc: a degenerate flag, a radius, start and end angles, and two
 * coordinates that each start as a new object.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class ArcRecordModel
    {
        public bool Degenerate { set; get; } = false;
        public double Radius { set; get; } = 0;
        public double StartAngle { set; get; } = 0;
        public double EndAngle { set; get; } = 0;
        public CoordinateModel Coordinate0 { set; get; } = new CoordinateModel();
        public CoordinateModel Coordinate1 { set; get; } = new CoordinateModel();

    }
}
