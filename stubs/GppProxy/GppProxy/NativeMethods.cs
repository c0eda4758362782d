// Stands in for the managed proxy of the GNSS processor, the release 001 was built against (not in this repo): the native GNSS processor functions the proxy calls,
// as DllImport declarations joined to that native library.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GppProxy
{
    internal static class NativeMethods
    {
        private const string GppLibrary = "Gpp";

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr GppCreateObject(int type);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void GppDeleteObject(int type, IntPtr gppObject);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int CheckBfile(string path);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int CheckObsFileExt(string path);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int CheckQuarkfile(string path);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int CheckSirffile(string path);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int CheckPromarkfile(string path);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int CheckT02file(string path);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern int GetRINEX302FileNames(string path, StringBuilder obsFileName, StringBuilder navFileName);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void AddToLeapSecondHistory(int year, int month, int day, int leapSecond);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void FormatConverterThreadProc(IntPtr converter);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void Converter_SetFromFileType(IntPtr converter, int type);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void Converter_SetToFileType(IntPtr converter, int type);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void Converter_SetRinexFormat(IntPtr converter, int format);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_AddInputOutput(IntPtr converter, string input, string[] outputs, int outputCount);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void Converter_SetUseSystem(IntPtr converter, int system, [MarshalAs(UnmanagedType.U1)] bool use);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void Converter_SetOpusMode(IntPtr converter, [MarshalAs(UnmanagedType.U1)] bool opusMode);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Converter_GetCompletCode(IntPtr converter);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern double Converter_GetTotalProgress(IntPtr converter);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void Converter_GetBegEndTime(IntPtr converter, [Out] int[] begTime, [Out] int[] endTime);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_GetObsHeader(IntPtr converter, StringBuilder runBy, StringBuilder agency, StringBuilder comment,
            StringBuilder markerName, StringBuilder markerNumber, StringBuilder observer, StringBuilder recNum, StringBuilder recType, StringBuilder recVersion,
            StringBuilder markerType, [MarshalAs(UnmanagedType.U1)] out bool includeOptional);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_SetObsHeader(IntPtr converter, string runBy, string agency, string comment,
            string markerName, string markerNumber, string observer, string recNum, string recType, string recVersion,
            string markerType, [MarshalAs(UnmanagedType.U1)] bool includeOptional);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_GetObsAntenna(IntPtr converter, out double approxX, out double approxY, out double approxZ,
            StringBuilder antNum, StringBuilder antType, out float vertOffset, out float east, out float north, out float radius, out float slant);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_SetObsAntenna(IntPtr converter, double approxX, double approxY, double approxZ,
            string antNum, string antType, float height, float east, float north, float radius, float slant);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_GetNavHeader(IntPtr converter, StringBuilder comment, StringBuilder runBy);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_SetNavHeader(IntPtr converter, string comment, string runBy);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_GetMetHeader(IntPtr converter, out float pr, out float td, out float hr, out float zw, out long time,
            StringBuilder markerName, StringBuilder comment, StringBuilder runBy);

        [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void Converter_SetMetHeader(IntPtr converter, float pr, float td, float hr, float zw, uint time,
            string markerName, string comment, string runBy);
    }
}
