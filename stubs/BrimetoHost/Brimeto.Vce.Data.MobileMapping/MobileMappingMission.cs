// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingMission of the host application's SDK: a mobile mapping mission in the project: the runs, capture devices and trajectories one survey drive recorded.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingMission : EntityContainerBase, IMobileMappingMissionMember
    {
        public MobileMappingMission(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingMission ContainingMission => this;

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

        /// <summary>The mission's runs.</summary>
        public System.Collections.Generic.IEnumerable<MobileMappingRun2> Runs => System.Linq.Enumerable.OfType<MobileMappingRun2>(this);

        /// <summary>The id the field crew gave the mission.</summary>
        public string FieldId { get; set; }

        /// <summary>The navigation RMS file the mission's trajectory is coloured by.</summary>
        public string NavigationRmsFile { get; set; }
    
        /// <summary>The name of the mission's POSPac project (a folder of the project's folder).</summary>
        public string PospacMissionProjName { get; set; }
    
        /// <summary>The seconds GPS time is ahead of UTC in the mission's navigation data.</summary>
        public double POSLeapSeconds { get; set; }
    
        /// <summary>The colours the mission's trajectory is drawn in by time (null: its own colour).</summary>
        public System.Collections.Generic.List<SegmentColorWTimeInterval> SegmentColors { get; set; }
    
        /// <summary>How the mission's trajectory is coloured.</summary>
        public Brimeto.Vce.Data.MobileMapping.Visualization.TrajectoryColorizationMode ColorizationMode { get; set; }
    
        /// <summary>The mission's camera devices (every kind of sensor named is a camera system).</summary>
        public System.Collections.Generic.IEnumerable<MobileMappingCaptureDevice> GetDevices(MobileMappingSensorType sensorType)
        {
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Devices(this), d => d.DeviceType == MobileMappingDeviceType.Camera));
        }

        private static System.Collections.Generic.IEnumerable<MobileMappingCaptureDevice> Devices(System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> container)
        {
            foreach (var member in container)
            {
                if (member is MobileMappingCaptureDevice device)
                    yield return device;
                if (member is MobileMappingCaptureDevice || member is MobileMappingRun2)
                    continue;
                if (member is System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> children)
                    foreach (var child in Devices(children))
                        yield return child;
            }
        }
    
        /// <summary>Why the file can't be imported as a mission database (empty when it can: an existing .mxdb file).</summary>
        public static string CanImportMxdb(string path)
        {
            if (!System.IO.File.Exists(path))
                return "The file " + path + " does not exist.";
            return string.Equals(System.IO.Path.GetExtension(path), ".mxdb", System.StringComparison.OrdinalIgnoreCase) ? string.Empty : "The file " + path + " is no mission database (.mxdb).";
        }
    
    
        private readonly System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.NavigationDevices.NavigationDevice> navigationDevices = new System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.NavigationDevices.NavigationDevice>();

        /// <summary>The mission's aiding sensor of the kind; a new one not in use when the mission has none.</summary>
        public T GetNavigationDevice<T>() where T : Brimeto.Vce.Data.MobileMapping.NavigationDevices.NavigationDevice, new()
        {
            var device = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<T>(navigationDevices));
            if (device == null)
                navigationDevices.Add(device = new T());
            return device;
        }

        /// <summary>The GNSS antenna the mission recorded with.</summary>
        public string GnssAntennaManufacturer { get; set; }

        public string GnssAntennaType { get; set; }

        public void GetGnssAntennaInfo(out string manufacturer, out string type)
        {
            manufacturer = GnssAntennaManufacturer;
            type = GnssAntennaType;
        }

        /// <summary>The GPS time from the first run's start to the last run's end (not valid without runs).</summary>
        public Brimeto.Vce.Data.MobileMapping.Time.TimeRange TimeRangeOfRuns
        {
            get
            {
                var runs = System.Linq.Enumerable.ToList(Runs);
                if (runs.Count == 0)
                    return new Brimeto.Vce.Data.MobileMapping.Time.TimeRange();
                return new Brimeto.Vce.Data.MobileMapping.Time.TimeRange(
                    Brimeto.Vce.Data.MobileMapping.Time.TimeStamp.FromUtcDateTime(System.Linq.Enumerable.Min(runs, r => r.StartTime), POSLeapSeconds),
                    Brimeto.Vce.Data.MobileMapping.Time.TimeStamp.FromUtcDateTime(System.Linq.Enumerable.Max(runs, r => r.EndTime), POSLeapSeconds));
            }
        }

        /// <summary>The navigation file (SBET) the mission's trajectory comes from.</summary>
        public string ActiveNavigationFile { get; set; }

        /// <summary>The mission database the mission was imported from.</summary>
        public string ImportSourceFile { get; set; }

        /// <summary>The mission stands for data of no known system (its runs are not processed as scans).</summary>
        public bool IsGeneric { get; set; }

        /// <summary>The mapping system the mission was captured with.</summary>
        public MobileMappingDeviceType DeviceType { get; set; }

        /// <summary>The trajectory version the mission's scans are placed on.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion ActiveTrajectoryVersion { get; set; }

        private MissionTrajectory trajectory;

        /// <summary>The trajectory data of the mission's runs.</summary>
        public MissionTrajectory Trajectory => trajectory ?? (trajectory = new MissionTrajectory(this));
    }
}
