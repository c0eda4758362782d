// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Types): rectangle and point helpers.
namespace Borland.Vcl.Units
{
    public sealed class Types
    {
        public static TRect Bounds(int left, int top, int width, int height) { return new TRect(left, top, left + width, top + height); }

        public static TRect Rect(int left, int top, int right, int bottom) { return new TRect(left, top, right, bottom); }

        public static TPoint Point(int x, int y) { return new TPoint(x, y); }

        public static bool PtInRect(TRect rect, TPoint p) { return p.X >= rect.Left && p.X < rect.Right && p.Y >= rect.Top && p.Y < rect.Bottom; }
    }
}
