// Stand-in for the host library's StaticResources (the network adjustment report's visibility pages, Brimeto.Vce.UI.ReportVisibility.Shared):
// the keys of the strings the settings pages show for the instrument constants.
namespace Brimeto.Vce.UI.ReportVisibility.Shared
{
    public static class StaticResources
    {
        public const string ConstANotOrtho = "ConstANotOrtho";
        public const string DescriptionConstA = "DescriptionConstA";
        public const string ConstBOrtho_mm = "ConstBOrtho_mm";
        public const string DescriptionConstBOrtho = "DescriptionConstBOrtho";
    }
}
