// Stand-in for Brimeto.Vce.Data.RawData.RDTSObservation of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A total-station observation: circle readings (radians), slope distance and target height (metres).</summary>
    public class RDTSObservation : RDGraphicalObs
    {
        public RDTSObservation(uint serialNumber) : base(serialNumber) { }

        public bool IsBackSight { get; set; }
        public RDTotalStation TSStation { get; set; }
        public RDTSRound Round { get; set; }
        public RDTSObservationType ObservationType { get; set; }
        public double RawHzCircleReading { get; set; }
        public double RawVtCircleReading { get; set; }
        public double SlopeDistance { get; set; }
        public double TargetHeight { get; set; }
        public double PrismConstant { get; set; } = double.NaN;

        /// <summary>The observation's id in its job.</summary>
        public string TypeID { get; set; } = string.Empty;
        public RDTSOrientation Orientation { get; set; }
        /// <summary>The circle readings (corrected), the measured distance and its standard deviation.</summary>
        public double HzCircleReading { get; set; }
        public double VtCircleReading { get; set; }
        public double EDMDistance { get; set; }
        public double DistStdDev { get; set; }
        public HorizontalAngle HorizontalAngle { get; set; } = new HorizontalAngle();
        public double RawTargetHeight { get; set; }
        public HeightMeasurementMethod HeightMethod { get; set; }
        public int PrismType { get; set; } = -1;

        /// <summary>Whether the observation takes part in the reduction.</summary>
        public RDTSObservationUse ObservationUse { get; set; }
        /// <summary>The status the distance was set with.</summary>
        public Brimeto.Vce.Interfaces.RawData.RawDataStatus EDMDistanceStatus { get; private set; }

        public void SetHzCircleReading(double reading) { RawHzCircleReading = reading; HzCircleReading = reading; }
        public void SetVCircleReading(double reading) { RawVtCircleReading = reading; VtCircleReading = reading; }
        public void SetObservationType(RDTSObservationType type) => ObservationType = type;
        public void SetEDMDistance(double distance, Brimeto.Vce.Interfaces.RawData.RawDataStatus status) { EDMDistance = distance; SlopeDistance = distance; EDMDistanceStatus = status; }
        public void SetHeightMeasurementMethod(HeightMeasurementMethod method) => HeightMethod = method;
        public void SetRawTargetHeight(double height) { RawTargetHeight = height; TargetHeight = height; }
        public void SetPrismType(int prismType) => PrismType = prismType;
    }
}
