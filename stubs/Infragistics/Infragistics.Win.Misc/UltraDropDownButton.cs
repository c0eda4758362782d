// Stand-in for Infragistics.Win.Misc.UltraDropDownButton of the Infragistics WinForms controls: a button that drops down a popup (a plain WinForms button).
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraDropDownButton : Button
    {
        /// <summary>The key of the popup menu tool the button drops down.</summary>
        public string PopupItemKey { get; set; }

        /// <summary>Where the popup tool is found (a toolbars manager).</summary>
        public object PopupItemProvider { get; set; }

        public bool ShowFocusRect { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }
    }
}
