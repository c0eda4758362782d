// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 TIME_ZONE_INFORMATION structure, laid out as the Windows API declares it.
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct _TIME_ZONE_INFORMATION
    {
        public int Bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string StandardName;
        public _SYSTEMTIME StandardDate;
        public int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DaylightName;
        public _SYSTEMTIME DaylightDate;
        public int DaylightBias;
    }
}
