/*
 * Two large numeric limits, one double and one int, shared globally.
 */
namespace Brimeto.Solvarix.Mathematics
{
    public static class Constants
    {
        public static double HUGEVAL = 1.0E+38d;
        public static int HUGEIVAL = 2147483646;
    }
}
