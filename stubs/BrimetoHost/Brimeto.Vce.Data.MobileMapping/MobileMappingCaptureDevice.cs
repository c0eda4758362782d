// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingCaptureDevice of the host application's SDK: a capture device of a mission (a camera or a scanner of the vehicle).
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingCaptureDevice : EntityContainerBase, IMobileMappingMissionMember
    {
        public MobileMappingCaptureDevice(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingMission ContainingMission => (GetSite() as MobileMappingFolder)?.ContainingMission ?? GetSite() as MobileMappingMission;

        public MobileMappingDeviceType DeviceType { get; set; }

        /// <summary>The device's calibration as the calibration file gave it.</summary>
        public string Calibration { get; set; }
    
        /// <summary>The device's id in the mission database.</summary>
        public int DeviceId { get; set; }

        /// <summary>Where an oblique camera looks.</summary>
        public Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation ObliqueCameraOrientation { get; set; }

        /// <summary>When the device's calibration was last set.</summary>
        public System.DateTime CalibrationTimestamp { get; set; }

        /// <summary>The device's mounting on the vehicle and the calibration's refinement of it (rotations).</summary>
        public Brimeto.Vce.Geometry.Matrix4D InstallationMatrix { get; set; } = new Brimeto.Vce.Geometry.Matrix4D();

        private Brimeto.Vce.Geometry.Matrix4D refinementMatrix = new Brimeto.Vce.Geometry.Matrix4D();

        /// <summary>Setting a refinement stamps the calibration's time.</summary>
        public Brimeto.Vce.Geometry.Matrix4D RefinementMatrix
        {
            get => refinementMatrix;
            set { refinementMatrix = value; CalibrationTimestamp = System.DateTime.Now; }
        }

        /// <summary>The photo stations taken with the device, which get its calibration.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Data.RawData.RDPhotoStation> PhotoStations { get; } = new System.Collections.Generic.List<Brimeto.Vce.Data.RawData.RDPhotoStation>();

        /// <summary>Hands the device's calibration to its photo stations: they are drawn again.</summary>
        public void UpdateDeviceRdPhotoStationsCalibration()
        {
            foreach (var station in PhotoStations)
                foreach (var image in System.Linq.Enumerable.OfType<Brimeto.Vce.Data.RawData.RDReferencedImage>(station.Images))
                    image.UpdateImageGraphic();
        }

        /// <summary>The device stands for one of no known system.</summary>
        public bool IsGeneric { get; set; }

        /// <summary>The device's internal camera calibration values (set by whoever reads its calibration).</summary>
        public System.Collections.Generic.Dictionary<InternalCameraCalibrationValue, double> InternalCalibration { get; } = new System.Collections.Generic.Dictionary<InternalCameraCalibrationValue, double>();

        /// <summary>One internal calibration value (NaN where the device has none).</summary>
        public double GetInternalCalibrationValue(InternalCameraCalibrationValue value)
            => InternalCalibration.TryGetValue(value, out var v) ? v : double.NaN;

        /// <summary>How the device's data were collected (its device name).</summary>
        public DataCollectionDescription DataCollectionDescription { get; set; } = new DataCollectionDescription();
    }
}
