// Stand-in for the trajectory data of a mission of the host application's SDK (Brimeto.Vce.Data.MobileMapping): the host reads
// it from the mission database when a trajectory is to be shown; the stand-in holds every trajectory in memory, so it only
// notes that the data was asked for.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class MissionTrajectory
    {
        public MissionTrajectory(MobileMappingMission mission)
        {
            Mission = mission;
        }

        public MobileMappingMission Mission { get; }

        /// <summary>Whether the mission's trajectory data was asked for.</summary>
        public bool TrajectoryDataEnsured { get; private set; }

        public void EnsureTrajectoryDataOfMission() => TrajectoryDataEnsured = true;
    }
}
