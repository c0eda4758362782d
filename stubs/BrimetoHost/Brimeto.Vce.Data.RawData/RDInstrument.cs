// Stand-in for Brimeto.Vce.Data.RawData.RDInstrument of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>The instrument a station was measured with.</summary>
    public class RDInstrument
    {
        public string Model { get; set; } = string.Empty;
        public string InstrumentSerialNumber { get; set; } = string.Empty;
        public RDPrecision EDMPrecision { get; set; }

        public string Name { get; set; } = string.Empty;
        public double HorizontalCircleReadingPrecision { get; set; }
        public double VerticalCircleReadingPrecision { get; set; }

        /// <summary>The instrument's J and N constants.</summary>
        public double JConstant { get; set; }
        public double NConstant { get; set; }
    }
}
