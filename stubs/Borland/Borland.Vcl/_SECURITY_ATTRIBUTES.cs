// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 SECURITY_ATTRIBUTES structure, laid out as the Windows API declares it.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _SECURITY_ATTRIBUTES
    {
        public uint nLength;
        public IntPtr lpSecurityDescriptor;
        public int bInheritHandle;
    }
}
