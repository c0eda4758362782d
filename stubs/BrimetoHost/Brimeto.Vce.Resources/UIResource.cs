// Stand-in for Brimeto.Vce.Resources.UIResource of the host application's SDK: names the image of a standard command icon,
// which commands hand to their image lookup.
namespace Brimeto.Vce.Resources
{
    public static class UIResource
    {
        /// <summary>The image name of a standard command icon (the icon kind's name).</summary>
        public static string GetStandardCommandIcon(StandardCommandIconType type) => type.ToString();
    }
}
