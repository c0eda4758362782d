// Stand-in for Brimeto.Vce.Data.GNSSData.GNSSRawDataBlock of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Data.GNSSData
{
    /// <summary>The raw data block of a GNSS receiver file.</summary>
    public class GNSSRawDataBlock : RawDataBlock
    {
        public GNSSRawDataBlock(uint serialNumber) : base(serialNumber) { }

        public SurveyMode SurveyMode { get; set; }

        /// <summary>Post-processed results are dithered (the file allows no centimetre post-processing).</summary>
        public bool PPResultsShouldBeDithered { get; set; }
    }
}
