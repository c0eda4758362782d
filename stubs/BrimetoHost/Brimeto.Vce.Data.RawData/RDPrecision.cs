// Stand-in for Brimeto.Vce.Data.RawData.RDPrecision of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A precision: a constant and a scale (parts per million).</summary>
    public class RDPrecision
    {
        public double Constant { get; set; }
        public double Scale { get; set; }
    }
}
