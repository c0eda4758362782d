// Stand-in for Brimeto.Vce.Data.RawData.RDTSObservation of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A total-station observation: circle readings (radians), slope distance and target height (metres).</summary>
    public class RDTSObservation : RDGenericObs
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
    }
}
