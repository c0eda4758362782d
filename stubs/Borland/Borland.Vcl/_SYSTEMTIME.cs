// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 SYSTEMTIME structure, laid out as the Windows API declares it.
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
