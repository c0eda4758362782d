// Stands in for the managed proxy of the GNSS processor, the release 001 was built against (not in this repo): file-type probes, output names and leap seconds,
// handed to the native GNSS processor.
using System.Text;

namespace GppProxy
{
    public static class Gpp
    {
        public static int MCheckBfile(string path) => NativeMethods.CheckBfile(path);

        public static int MCheckObsFileExt(string path) => NativeMethods.CheckObsFileExt(path);

        public static int MCheckQuarkfile(string path) => NativeMethods.CheckQuarkfile(path);

        public static int MCheckSirffile(string path) => NativeMethods.CheckSirffile(path);

        public static int MCheckPromarkfile(string path) => NativeMethods.CheckPromarkfile(path);

        /// <summary>
        /// The year of the data for a T02 file, otherwise 0.
        /// </summary>
        public static int MCheckT02file(string path) => NativeMethods.CheckT02file(path);

        public static void MAddToLeapSecondHistory(int year, int month, int day, int leapSecond)
        {
            NativeMethods.AddToLeapSecondHistory(year, month, day, leapSecond);
        }

        /// <summary>
        /// The RINEX 3.02 observation and navigation names for an input; 0 means success.
        /// </summary>
        public static int MGetRINEX302FileNames(string path, out string obsFileName, out string navFileName)
        {
            var obs = new StringBuilder(260);
            var nav = new StringBuilder(260);
            int result = NativeMethods.GetRINEX302FileNames(path, obs, nav);
            obsFileName = obs.ToString();
            navFileName = nav.ToString();
            return result;
        }
    }
}
