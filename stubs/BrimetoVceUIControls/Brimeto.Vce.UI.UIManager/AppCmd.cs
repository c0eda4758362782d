// Stand-in for Brimeto.Vce.UI.UIManager.AppCmd of the host application: the application's table of command ids, with only the
// commands the parts run through it.
namespace Brimeto.Vce.UI.UIManager
{
    public static class AppCmd
    {
        /// <summary>The takeoff's layer standardizing command.</summary>
        public static readonly AppCmdId StandardizeLayers = new AppCmdId("TAKEOFF_STANDARDIZE_LAYERS");
    }
}
