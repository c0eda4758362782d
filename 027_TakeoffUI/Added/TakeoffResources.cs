// The takeoff family's message texts (Takeoff.Resources.TakeoffResources) that its callers show (the strata command's two
// refusals).
namespace Takeoff.Resources
{
    internal static class TakeoffResources
    {
        /// <summary>The project has no construction materials to assign to strata.</summary>
        internal static string StrataMissingEchoesOrTopsText => "The project has no construction materials. Define the materials before the strata.";

        /// <summary>The takeoff has no existing surface to take the strata from.</summary>
        internal static string StrataSettingsNotAvailableText => "The strata settings need the takeoff's existing surface. Set the takeoff surfaces first.";
    }
}
