// Stand-in for Infragistics.Win.Margins of the Infragistics WinForms controls: space kept around an area, in pixels.
namespace Infragistics.Win
{
    public class Margins
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}
