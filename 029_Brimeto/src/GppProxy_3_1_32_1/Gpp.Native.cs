using System;
using System.Text;

namespace GppProxy_3_1_32_1
{
    public static partial class Gpp
    {
        /// <summary>
        /// Returns the year of the data when the file is a T02 file, otherwise 0.
        /// </summary>
        public static Int32 MCheckT02file(String path)
        {
            return Module1.CheckT02file(new StringToAnsiPtr(path));
        }

        /// <summary>
        /// Gets the RINEX 3.02 observation and navigation file names the input converts to; 0 means
        /// success.
        /// </summary>
        public static Int32 MGetRINEX302FileNames(String path, ref String obsFileName, ref String navFileName)
        {
            var obs = new StringBuilder(260);
            var nav = new StringBuilder(260);
            Int32 result = Module1.GetRINEX302FileNames(path, obs, nav);
            obsFileName = obs.ToString();
            navFileName = nav.ToString();
            return result;
        }
    }
}
