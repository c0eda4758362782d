// Stand-in for WPF's System.Windows.Media.Color (PresentationCore), which Mono lacks: loaded at run time only, with the
// members the parts use (an ARGB colour).
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
    }
}
