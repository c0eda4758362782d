// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Types unit): a point in pixels.
namespace Borland.Vcl
{
    public struct TPoint
    {
        public int X;
        public int Y;

        public TPoint(int x, int y) { X = x; Y = y; }
    }
}
