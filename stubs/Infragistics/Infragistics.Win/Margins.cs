// Stand-in for the Infragistics WinForms controls' margins (Infragistics.Win): space kept on each side of an area, in pixels.
namespace Infragistics.Win
{
    public class Margins
    {
        public int Top { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}
