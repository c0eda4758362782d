/*
 * The handler type for IUiEvents.OnThemeChanged, carrying ThemeChangedEventArgs.
 */
namespace Brimeto.Sdk.UI
{
    public delegate void ThemeChangedEventHandler(object sender, ThemeChangedEventArgs e);
}
