// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.GeneratedScan of the host application's SDK (the host version whose
// explorer shows generated scans under a run): a point cloud generated from a run along one trajectory version, a project
// member added to the run, naming the project's point cloud scans it made.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class GeneratedScan : EntityBase, IMobileMappingMissionMember
    {
        public GeneratedScan(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>The trajectory version the scan was generated along.</summary>
        public TrajectoryVersion Trajectory { get; set; }

        /// <summary>The run the scan was generated from: the run it is a member of.</summary>
        public MobileMappingRun2 Run => GetSite() as MobileMappingRun2;

        /// <summary>The mission of the scan's run.</summary>
        public MobileMappingMission ContainingMission => Run?.ContainingMission;

        /// <summary>The id of the run's scanner whose data made the scan.</summary>
        public int MobileMappingScannerId { get; set; }

        /// <summary>The serial numbers of the point cloud scans it made.</summary>
        public List<uint> PointCloudScanSerials { get; } = new List<uint>();

        /// <summary>Those of its scans the project holds.</summary>
        public IEnumerable<Brimeto.Vce.Data.Scanning.PointCloudScan> GetPointCloudScans(Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance)
            => PointCloudScanSerials.Select(concordance.Lookup).OfType<Brimeto.Vce.Data.Scanning.PointCloudScan>();

        /// <summary>Whether the scan is one it made.</summary>
        public bool ContainsPointCloudScan(Brimeto.Vce.Data.Scanning.PointCloudScan scan) => scan != null && PointCloudScanSerials.Contains(scan.SerialNumber);

        private bool visible = true;

        /// <summary>Shown in the views; a change raises VisibilityUpdated.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                VisibilityUpdated?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler VisibilityUpdated;
    }
}
