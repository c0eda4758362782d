// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Types unit): a rectangle in pixels (Right and Bottom exclusive).
namespace Borland.Vcl
{
    public struct TRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public TRect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public TPoint TopLeft { get { return new TPoint(Left, Top); } }
        public TPoint BottomRight { get { return new TPoint(Right, Bottom); } }
    }
}
