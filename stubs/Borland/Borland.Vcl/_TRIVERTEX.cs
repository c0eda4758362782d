// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 TRIVERTEX structure, laid out as the Windows API declares it.
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _TRIVERTEX
    {
        public int x;
        public int y;
        public ushort Red;
        public ushort Green;
        public ushort Blue;
        public ushort Alpha;
    }
}
