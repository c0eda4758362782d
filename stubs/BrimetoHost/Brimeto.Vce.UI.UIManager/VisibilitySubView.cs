// Stand-in for Brimeto.Vce.UI.UIManager.VisibilitySubView of the host application: the names of the help sections
// (named destinations) commands point their help at.
namespace Brimeto.Vce.UI.UIManager
{
    public static class VisibilitySubView
    {
        public const string UPGRADE = "UPGRADE";
    }
}
