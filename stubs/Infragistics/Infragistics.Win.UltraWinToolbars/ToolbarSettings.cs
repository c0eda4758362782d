// Stand-in for Infragistics.Win.UltraWinToolbars.ToolbarSettings of the Infragistics WinForms controls: what the user may do with a manager's toolbars.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
    }
}
