// The share of a negative sheet margin that is added to it (TransformCrossSectionSheetTo3DCmdUI.LineAndSheetHelpers' sheet cell areas).
namespace GARTEBEX.UI.Commands
{
    public static partial class AutoDetectionUtil
    {
        /// <summary>Margins are taken as given (a negative margin is not widened).</summary>
        public const double MarginFactor = 0.0;
    }
}
