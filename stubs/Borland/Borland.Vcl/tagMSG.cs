// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 MSG structure, laid out as the Windows API declares it.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct tagMSG
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public TPoint pt;
    }
}
