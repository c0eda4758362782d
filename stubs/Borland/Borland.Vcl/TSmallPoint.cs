// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Windows unit): the Win32 POINTS structure (a point with short coordinates), laid out as the Windows API declares it.
namespace Borland.Vcl
{
    public struct TSmallPoint
    {
        public short X;
        public short Y;
    }
}
