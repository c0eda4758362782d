// Stand-in for WPF's System.Windows.Media.Colors (PresentationCore), which Mono lacks: loaded at run time only, with the
// colours the parts use.
namespace System.Windows.Media
{
    public static class Colors
    {
        public static Color Black => Color.FromArgb(255, 0, 0, 0);
    }
}
