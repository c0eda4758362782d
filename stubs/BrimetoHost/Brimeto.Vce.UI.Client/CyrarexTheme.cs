// Stand-in for Brimeto.Vce.UI.Client.CyrarexTheme of the host application: the application's colour theme.
namespace Brimeto.Vce.UI.Client
{
    public enum CyrarexTheme
    {
        Default,
        Office,
        GrayOffice,
    }
}
