// Stand-in for the host's keys of its own view commands (Brimeto.Vce.UI.UIManager): new 3-D view, new plan view, slicer view.
namespace Brimeto.Vce.UI.UIManager
{
    public static class UICommandIDs
    {
        public const string SBC_NEW_3D_VIEW = "SBC_NEW_3D_VIEW";
        public const string SBC_NEW_PLAN_VIEW = "SBC_NEW_PLAN_VIEW";
        public const string SBC_SLICER_VIEW = "SBC_SLICER_VIEW";
    }
}
