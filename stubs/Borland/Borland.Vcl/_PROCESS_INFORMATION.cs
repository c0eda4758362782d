// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 PROCESS_INFORMATION structure, laid out as the Windows API declares it.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }
}
