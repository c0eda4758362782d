// Stand-in for the Delphi for .NET runtime (Borland.Vcl, ShlObj unit): the Win32 folder-browser callback (BFFCALLBACK).
using System;

namespace Borland.Vcl
{
    public delegate int BFFCALLBACK(IntPtr Wnd, uint uMsg, IntPtr lParam, IntPtr lpData);
}
