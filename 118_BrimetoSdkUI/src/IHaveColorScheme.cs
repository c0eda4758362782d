/*
 * Lets a UI element's color scheme be read and replaced.
 */
namespace Brimeto.Sdk.UI
{
    public interface IHaveColorScheme
    {
        CuiColorScheme ColorScheme { get; set; }
    }
}
