// Stand-in for the host SDK's data of a trajectory version (what TrajectoryVersion.Trajectory gives): its time line of positions.
namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class TrajectoryData
    {
        public TrajectoryTimeLine TrajectoryTimeLine { get; } = new TrajectoryTimeLine();
    
        /// <summary>The distance travelled along the positions between the two times (each position between them and the
        /// two times' own positions interpolated).</summary>
        public double GetCoveredDistance(Brimeto.Vce.Data.MobileMapping.Time.TimeStamp from, Brimeto.Vce.Data.MobileMapping.Time.TimeStamp to)
            => TrajectoryTimeLine.DistanceBetween(from, to);
    }
}
