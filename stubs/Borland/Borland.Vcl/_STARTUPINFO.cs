// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 STARTUPINFO structure, laid out as the Windows API declares it.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _STARTUPINFO
    {
        public uint cb;
        public string lpReserved;
        public string lpDesktop;
        public string lpTitle;
        public uint dwX;
        public uint dwY;
        public uint dwXSize;
        public uint dwYSize;
        public uint dwXCountChars;
        public uint dwYCountChars;
        public uint dwFillAttribute;
        public uint dwFlags;
        public ushort wShowWindow;
        public ushort cbReserved2;
        public IntPtr lpReserved2;
        public IntPtr hStdInput;
        public IntPtr hStdOutput;
        public IntPtr hStdError;
    }
}
