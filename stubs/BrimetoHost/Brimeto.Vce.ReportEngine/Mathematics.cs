// Stand-in for Brimeto.Vce.ReportEngine.Mathematics of the host application's SDK: the mathematics an XSLT layout calls (an extension object): angles and roots.
namespace Brimeto.Vce.ReportEngine
{
    public class Mathematics
    {
        public double Sqrt(double value) => System.Math.Sqrt(value);
        public double ToDegrees(double radians) => radians * 180.0 / System.Math.PI;
    }
}
