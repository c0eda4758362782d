// The string-table entries the Excel report reads as Strings.Localization: looked up by their names in the part's
// resources like the others (no text is written here).
namespace Takeoff.Reports {
    internal partial class Strings {

        internal static class Localization {

            internal static string LooseRock => ResourceManager.GetString("LooseRock", resourceCulture);

            internal static string TERM_SUMMARY_THICKNESS => ResourceManager.GetString("TERM_SUMMARY_THICKNESS", resourceCulture);

            internal static string Thickness => ResourceManager.GetString("Thickness", resourceCulture);

            internal static string Distance => ResourceManager.GetString("Distance", resourceCulture);

            internal static string BankCut => ResourceManager.GetString("BankCut", resourceCulture);
        }
    }
}
