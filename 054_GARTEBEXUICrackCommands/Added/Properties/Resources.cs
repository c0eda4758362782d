// The part's Properties.Resources texts that the crack point control reads: the width formats take a width in millimetres.
namespace GARTEBEX.UI.CrackCommands.Properties
{
    internal static class Resources
    {
        /// <summary>The width beside the circle cursor's ring.</summary>
        internal static string CrackPointUICtrl_BumWidthFormat => "{0:0.00} mm";

        /// <summary>The width measured by dragging across the crack.</summary>
        internal static string CrackPointUICtrl_RubbageWidthFormat => "{0:0.00} mm";

        /// <summary>Thrown when a depth plane gives more than one intersection snap.</summary>
        internal static string CrackPointUICtrl_LargerOneSnapPoint => "More than one snap point was found.";

        /// <summary>The context menu's entry for each circle radius.</summary>
        internal static string EditCrackPropertySheet_Status_MenuItmRadiusFormat => "{0:0.00} mm";

        /// <summary>The context menu's heading over the present crack widths.</summary>
        internal static string CrackPointUICtrl_MenuItmSKPresentCrackWidthFormat => "Present crack width";
    }
}
