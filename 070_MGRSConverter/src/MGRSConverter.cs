/*
 * Wraps two native conversion functions in MGRSConverter.dll behind public static methods that
 * return managed strings. Each public method passes its arguments through unchanged and copies the
 * ANSI text behind the returned pointer into a .NET string. The class keeps no state, so its
 * methods can be called in any order.
 */
using System;
using System.Runtime.InteropServices;

namespace MGRSConverter
{
    public static class MGRSConverter
    {
        /// <summary>
        /// The ellipsoid code is marshalled as a null-terminated single-byte string, and the result
        /// comes back as a raw pointer that the wrapper reads.
        /// </summary>
        [DllImport("MGRSConverter.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern IntPtr ConvertGeodeticToMGRS(double EllipsoidSemiMajorAxis, double EllipsoidFlattening, [MarshalAs(UnmanagedType.LPStr)] string EllipsoidCode, double Latitude, double Longitude, int Precision);

        /// <summary>
        /// Under CharSet.Ansi the char hemisphere is passed as one ANSI byte, not a UTF-16 unit.
        /// </summary>
        [DllImport("MGRSConverter.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern IntPtr ConvertUTMToMGRS(double EllipsoidSemiMajorAxis, double EllipsoidFlattening, [MarshalAs(UnmanagedType.LPStr)] string EllipsoidCode, int Zone, char Hemisphere, double Easting, double Northing, int Precision);

        public static string GeodeticToMGRS(double EllipsoidSemiMajorAxis, double EllipsoidFlattening, string EllipsoidCode, double Latitude, double Longitude, int Precision)
        {
            // PtrToStringAnsi copies bytes up to the first null; a null pointer yields a null
            // string rather than an exception.
            return Marshal.PtrToStringAnsi(ConvertGeodeticToMGRS(EllipsoidSemiMajorAxis, EllipsoidFlattening, EllipsoidCode, Latitude, Longitude, Precision));
        }

        public static string UTMToMGRS(double EllipsoidSemiMajorAxis, double EllipsoidFlattening, string EllipsoidCode, int Zone, char Hemisphere, double Easting, double Northing, int Precision)
        {
            return Marshal.PtrToStringAnsi(ConvertUTMToMGRS(EllipsoidSemiMajorAxis, EllipsoidFlattening, EllipsoidCode, Zone, Hemisphere, Easting, Northing, Precision));
        }
    }
}
