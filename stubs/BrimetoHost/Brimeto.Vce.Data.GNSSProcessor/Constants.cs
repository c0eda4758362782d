// Stand-in for Brimeto.Vce.Data.GNSSProcessor.Constants of the host application's SDK: the sign a GNSS vector is taken with along a
// path (as measured, or reversed).
namespace Brimeto.Vce.Data.GNSSProcessor
{
    public static class Constants
    {
        public const double RTK_THETA = 1.0;
        public const double REVERSE_RTK_THETA = -1.0;
    }
}
