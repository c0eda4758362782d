// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 GRADIENT_TRIANGLE structure, laid out as the Windows API declares it.
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _GRADIENT_TRIANGLE
    {
        public uint Vertex1;
        public uint Vertex2;
        public uint Vertex3;
    }
}
