// Stand-in for Brimeto.Vce.UI.Options.EnvironmentGeneral of the host application's SDK: the user's general display
// options the panels draw their highlights with. Plain: settable values, starting at the line scale 1 (lines as drawn)
// and a highlight colour of the stand-in's choosing.
using System.Drawing;

namespace Brimeto.Vce.UI.Options
{
    public static class EnvironmentGeneral
    {
        /// <summary>The colour picked and highlighted members are drawn in.</summary>
        public static Color HighlightColor { get; set; } = Color.Yellow;

        /// <summary>The factor every overlay line's thickness is scaled by.</summary>
        public static double LineThicknessScale { get; set; } = 1.0;

        /// <summary>Whether the changed option is the highlight colour.</summary>
        public static bool HighlightColorChanged(Brimeto.DiskIO.OptionValueChangeArgs valueChange) => valueChange != null && valueChange.OptionName == nameof(HighlightColor);

        /// <summary>Whether the changed option is the line thickness scale.</summary>
        public static bool LineThicknessScaleChanged(Brimeto.DiskIO.OptionValueChangeArgs valueChange) => valueChange != null && valueChange.OptionName == nameof(LineThicknessScale);
    }
}
