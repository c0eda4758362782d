// Stand-in for Brimeto.Vce.UI.Reports.PointFilter of the host application's SDK: matches the vectors measured to a target point (by the point's name).
namespace Brimeto.Vce.UI.Reports
{
    public class PointFilter
    {
        public Brimeto.Vce.Coordinates.Point targetPoint;

        public bool MatchesTargetPoint(Brimeto.Vce.Data.RawData.RTKVector vector) => targetPoint != null && vector.PointID == targetPoint.Name;
    }
}
