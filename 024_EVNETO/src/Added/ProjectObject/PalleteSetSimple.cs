using EVNETO.GUI;

namespace EVNETO.ProjectObject
{
    /// <summary>
    /// The palette of the simple panel. RefreshPalette redraws the panel when there is one; no
    /// code of the program makes the simple palette, so there is none.
    /// </summary>
    public static class PalleteSetSimple
    {
        private static UserCtrlSimple _panel;

        public static void RefreshPalette()
        {
            _panel?.Refresh();
        }
    }
}
