// Stand-in for Brimeto.Vce.Data.RawData.RDPhotoStation of the host application's SDK: an imaging station that took photos, with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    [System.Runtime.InteropServices.Guid("F6F3E428-A12B-42BB-852A-B19FEDD29B11")]
    public class RDPhotoStation : RDImageStation
    {
        public RDPhotoStation(uint serialNumber) : base(serialNumber) { }
    

        /// <summary>The kind of instrument that took the photos.</summary>
        public InstrumentType InstrumentType { get; set; }

        /// <summary>How the station was set up.</summary>
        public Brimeto.Vce.Interfaces.RawData.RDTSPositionType SetupType { get; set; }

        /// <summary>The kinds of instrument a photo station names; the stand-in keeps them as InstrumentType.</summary>
        public static class PhotoInstrumentType
        {
            public const InstrumentType IT_GENERIC = InstrumentType.Generic;
        }

        /// <summary>The instrument's constants, atmosphere and height, as taken from the station it was made from.</summary>
        public double InstrumerntJConstant { get; set; }
        public double InstrumerntNConstant { get; set; }
        public double Temperature { get; set; } = double.NaN;
        public double Pressure { get; set; } = double.NaN;
        public HeightMeasurementMethod HeightMethod { get; set; }
        public double RawInstrumentHeight { get; set; }
        public bool AppliedPPMToDistance { get; set; }
        public int DeviceType { get; set; }
        public string InstrumentModel { get; set; } = string.Empty;

        /// <summary>How the external position was adjusted and how good it is.</summary>
        public ExternalAdjustmentType ExternalAdjustment { get; private set; }
        public Brimeto.Vce.Coordinates.CoordQuality ExternalQuality { get; private set; }

        /// <summary>Sets the station's position and orientation from outside the network adjustment.</summary>
        public void SetExternalPositionAndOrientation(Brimeto.Vce.Geometry.Vector3D position, Brimeto.Vce.Geometry.BiVector3D orientation,
            ExternalAdjustmentType adjustment, Brimeto.Vce.Coordinates.CoordQuality quality)
        {
            Position = position;
            SetPositionAndOrientation(new Brimeto.Vce.Geometry.Point3D(position.X, position.Y, position.Z), orientation);
            ExternalAdjustment = adjustment;
            ExternalQuality = quality;
        }

        /// <summary>The serial number of the layer the station is drawn on.</summary>
        public uint Layer { get; set; }
    }
}
