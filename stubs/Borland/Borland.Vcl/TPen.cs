// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): the pen a canvas draws lines with.
namespace Borland.Vcl
{
    public class TPen
    {
        public TColor Color = TColor.clBlack;
        public int Width = 1;
        public TPenStyle Style;
        public TPenMode Mode = TPenMode.pmCopy;
    }
}
