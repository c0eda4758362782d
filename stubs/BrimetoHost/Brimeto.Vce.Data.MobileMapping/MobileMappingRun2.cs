// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingRun2 of the host application's SDK: a mobile mapping run: a project member holding the data its devices captured.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingRun2 : EntityContainerBase, IMobileMappingMissionMember
    {
        public MobileMappingRun2(uint serialNumber)
            : base(serialNumber)
        {
        }
            /// <summary>The point clouds made from the run that are in use.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.Traceability.GeneratedScan> ActiveRelatedScans { get; } = new System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.Traceability.GeneratedScan>();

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

        /// <summary>Tells the project's observers the entity changed.</summary>
        public void Refresh() => (Concordance as Brimeto.Vce.Core.Concordance)?.NotifyObservers(SerialNumber, Brimeto.Vce.Interfaces.SnapIn.NotificationMessage.NM_ItemChanged, SerialNumber);

        public MobileMappingMission ContainingMission => GetSite() as MobileMappingMission;

        /// <summary>The trajectory version in use for the run.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion ActiveTrajectoryVersion { get; set; }

        /// <summary>When the run began (UTC).</summary>
        public System.DateTime StartTime { get; set; }

        /// <summary>The run's device data shown that way from that side (null where the run has none).</summary>
        public MobileMappingDeviceData GetDeviceData(Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingRunVisualizationMode mode,
            Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation orientation)
            => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<MobileMappingDeviceData>(this), d => d.VisualizationMode == mode && d.Orientation == orientation);
    
    
        /// <summary>When the run ended (UTC).</summary>
        public System.DateTime EndTime { get; set; }

        /// <summary>The id of the run this one was split from (its own id when it was not split).</summary>
        public uint OriginalRunId { get; set; }

        /// <summary>The run's panoramic camera stream file.</summary>
        public string LadybugPgrPath { get; set; }

        /// <summary>The run stands for data of no known system.</summary>
        public bool IsGeneric { get; set; }

        /// <summary>The run's trajectory: its active trajectory version.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion Trajectory => ActiveTrajectoryVersion;

        /// <summary>When the run ended (as EndTime).</summary>
        public System.DateTime StopTime => EndTime;

        /// <summary>The time marked on the run (null while none is).</summary>
        public Brimeto.Vce.Data.MobileMapping.Time.TimeStamp MarkerGpsTime { get; set; }

        /// <summary>The run's trajectory versions that came from a registration (in its mission, or the active one).</summary>
        public System.Collections.Generic.IEnumerable<Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion> RegisteredTrajectoryVersions
            => System.Linq.Enumerable.Where(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Concat(
                    System.Linq.Enumerable.OfType<Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion>((System.Collections.IEnumerable)GetSite() ?? new object[0]),
                    new[] { ActiveTrajectoryVersion })),
                v => v != null && v.Run == this && v.Origin == Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryOrigin.Registration);

        /// <summary>Splits the run at the GPS time: the run ends there and a new run of its mission, split from it, goes on from
        /// there to the run's end; each keeps the trajectory positions of its time (the split position in both). The run's
        /// times are UTC: the mission's leap seconds are taken off the GPS time. A time outside the run is refused.</summary>
        public static MobileMappingRun2 SplitRun(MobileMappingRun2 run, Brimeto.Vce.Data.MobileMapping.Time.TimeStamp splitTime)
        {
            var mission = run.ContainingMission;
            var splitUtc = splitTime.UtcDateTime.AddSeconds(-(mission?.POSLeapSeconds ?? 0));
            if (!splitTime.IsValid || splitUtc <= run.StartTime || splitUtc >= run.EndTime)
                throw new Brimeto.Vce.Data.MobileMapping.Exceptions.MobileMappingArgumentException("The split time is not inside the run.");
            var container = (EntityContainerBase)run.GetSite();
            var second = container.Add<MobileMappingRun2>();
            second.Name = run.Name;
            second.StartTime = splitUtc;
            second.EndTime = run.EndTime;
            second.OriginalRunId = run.OriginalRunId != 0 ? run.OriginalRunId : run.SerialNumber;
            second.IsGeneric = run.IsGeneric;
            second.LadybugPgrPath = run.LadybugPgrPath;
            run.EndTime = splitUtc;
            var version = run.ActiveTrajectoryVersion;
            if (version != null)
            {
                var timeLine = version.Trajectory.TrajectoryTimeLine;
                var splitPosition = timeLine.PositionAt(splitTime);
                var positions = System.Linq.Enumerable.ToList(timeLine.Positions);
                var secondVersion = container.Add<Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion>();
                secondVersion.Run = second;
                secondVersion.Origin = version.Origin;
                secondVersion.FileName = version.FileName;
                second.ActiveTrajectoryVersion = secondVersion;
                foreach (var position in positions)
                    if (position.Key.CompareTo(splitTime) > 0)
                        secondVersion.Trajectory.TrajectoryTimeLine.Add(position.Key, position.Value);
                secondVersion.Trajectory.TrajectoryTimeLine.Add(splitTime, splitPosition);
                timeLine.RemoveAfter(splitTime);
                timeLine.Add(splitTime, splitPosition);
            }
            return second;
        }

        /// <summary>The run's own trajectory version equivalent to the given one: the version itself when it is the run's,
        /// else the run's version (one of the mission's versions of this run, or its active one) read from the same trajectory
        /// file; null when the run has none.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion FindEquivalentTrajectory(Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion trajectory)
        {
            if (trajectory == null || trajectory.Run == this)
                return trajectory;
            var versions = System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion>(
                (System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>)ContainingMission ?? new Brimeto.Vce.Interfaces.SnapIn.ISnapIn[0]), v => v.Run == this);
            return System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Concat(versions, new[] { ActiveTrajectoryVersion }),
                v => v != null && v.FileName == trajectory.FileName);
        }
    }
}
