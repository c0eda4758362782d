// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.RelatedRegistrationTrajectoryAndRun of the host application's SDK: a
// member of a mission registration linking one of the mission's runs to the trajectory version the registration made for it.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class RelatedRegistrationTrajectoryAndRun : EntityBase
    {
        public RelatedRegistrationTrajectoryAndRun(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>The trajectory version the registration made for the run (set by the registration).</summary>
        public TrajectoryVersion RegisteredTrajectory { get; set; }

        /// <summary>The registered run: the run of the version.</summary>
        public MobileMappingRun2 Run() => RegisteredTrajectory?.Run;

        /// <summary>The trajectory version the registration made for the run.</summary>
        public TrajectoryVersion Trajectory() => RegisteredTrajectory;
    }
}
