// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion of the host application's SDK: a version of a run's trajectory: the line the vehicle drove.
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class TrajectoryVersion : EntityBase, IMobileMappingMissionMember
    {
        public TrajectoryVersion(uint serialNumber)
            : base(serialNumber)
        {
        }

        public PolySeg LineGeometry { get; set; } = new PolySeg();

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

        /// <summary>The version's number among the run's trajectory versions.</summary>
        public int Version { get; set; }

        /// <summary>The run the trajectory is of.</summary>
        public MobileMappingRun2 Run { get; set; }

        /// <summary>True for the version the run uses.</summary>
        public bool IsActiveForRelatedRun => Run != null && Run.ActiveTrajectoryVersion == this;

        /// <summary>The point clouds generated along this trajectory.</summary>
        public System.Collections.Generic.List<GeneratedScan> GeneratedScans { get; } = new System.Collections.Generic.List<GeneratedScan>();

        /// <summary>Whether the trajectory's graphics must be drawn again.</summary>
        public bool GraphicsDirty { get; private set; }

        public void MarkGraphicsDirty() => GraphicsDirty = true;

        /// <summary>The trajectory's positions in time.</summary>
        public TrajectoryData Trajectory { get; } = new TrajectoryData();

        /// <summary>The mission of the trajectory's run.</summary>
        public MobileMappingMission ContainingMission => Run?.ContainingMission;

        /// <summary>The project the trajectory is in.</summary>
        public Brimeto.Vce.Core.Components.Project GetHostProject() => Brimeto.Vce.Core.Helper.GetHostProject(this);

        /// <summary>Whether the views hold the trajectory's graphics.</summary>
        public bool InGraphicsCache { get; private set; } = true;

        /// <summary>The views drop the entity's graphics.</summary>
        public void RemoveFromGraphicsCache(uint serialNumber) { if (serialNumber == SerialNumber) InGraphicsCache = false; }

        /// <summary>The views make the entity's graphics again.</summary>
        public void AddToGraphicsCache(uint serialNumber) { if (serialNumber == SerialNumber) { InGraphicsCache = true; MarkGraphicsDirty(); } }

        /// <summary>What the UI does after a trajectory import to have the project computed again (set by the UI).</summary>
        public static System.Action RefreshAction { get; set; }

        /// <summary>Where the version comes from (the run's own, or a registration).</summary>
        public TrajectoryOrigin Origin { get; set; }

        /// <summary>The trajectory file the version was read from.</summary>
        public string FileName { get; set; }

        /// <summary>The time marked on the trajectory (not valid while none is).</summary>
        public Brimeto.Vce.Data.MobileMapping.Time.TimeStamp MarkerTimestamp { get; set; } = new Brimeto.Vce.Data.MobileMapping.Time.TimeStamp();

        /// <summary>The point of the trajectory nearest the given one in plan (undefined for an empty trajectory).</summary>
        public Brimeto.Vce.Geometry.Point3D GetClosestPoint(Brimeto.Vce.Geometry.Point3D point)
            => Trajectory.TrajectoryTimeLine.NearestInPlan(point)?.Value ?? Brimeto.Vce.Geometry.Point3D.Undefined;

        /// <summary>The time the vehicle passed the point of the trajectory nearest the given one (not valid for an empty trajectory).</summary>
        public Brimeto.Vce.Data.MobileMapping.Time.TimeStamp GetTimeStampFromTrajectoryPoint(Brimeto.Vce.Geometry.Point3D point)
            => Trajectory.TrajectoryTimeLine.NearestInPlan(point)?.Key ?? new Brimeto.Vce.Data.MobileMapping.Time.TimeStamp();

        private TrajectoryLayer layer;

        /// <summary>The layer the version is drawn on: showing or hiding it shows or hides the version.</summary>
        public TrajectoryLayer Layer => layer ?? (layer = new TrajectoryLayer(this));

        /// <summary>The point clouds generated along the mission's trajectory in this version.</summary>
        public System.Collections.Generic.List<GeneratedScan> GeneratedMissionScans { get; } = new System.Collections.Generic.List<GeneratedScan>();
        /// <summary>A handler of the version's visibility change that takes the version (the form the project explorer's
        /// trajectory node subscribes with): it becomes the VisibilityUpdated handler that calls it with the sender.</summary>
        public sealed class OnVisiblityUpdateEventHandler
        {
            private readonly System.EventHandler handler;

            public OnVisiblityUpdateEventHandler(System.Action<TrajectoryVersion> handler)
            {
                this.handler = (sender, e) => handler((TrajectoryVersion)sender);
            }

            public static implicit operator System.EventHandler(OnVisiblityUpdateEventHandler h) => h?.handler;
        }

        /// <summary>The registration that made this version (null for a version of the run's own).</summary>
        public RegistrationBase CreatedByRegistration { get; set; }
        /// <summary>The trajectory's line in plan.</summary>
        public PolySeg ComputePolySeg() => LineGeometry;

        /// <summary>The version's name with its run's.</summary>
        public string FullName => Run == null ? "Version " + Version : Run.Name + " - Version " + Version;
    }
}
