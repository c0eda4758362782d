// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion of the host application's SDK: a version of a run's trajectory: the line the vehicle drove.
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class TrajectoryVersion : EntityBase
    {
        public TrajectoryVersion(uint serialNumber)
            : base(serialNumber)
        {
        }

        public PolySeg LineGeometry { get; set; } = new PolySeg();
    }
}
