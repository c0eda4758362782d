// Stand-in for the host application's help provider: the WinForms help provider, unchanged.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class IndependentZHelpProvider : HelpProvider
    {

        private readonly System.Collections.Generic.Dictionary<Control, IShowHelp> customHelpShowers = new System.Collections.Generic.Dictionary<Control, IShowHelp>();

        /// <summary>Has the shower show the control's help (its namespace, navigator and keyword) when help is asked for on it.</summary>
        public void SetCustomHelpShower(Control ctl, IShowHelp shower)
        {
            if (!customHelpShowers.ContainsKey(ctl))
                ctl.HelpRequested += (sender, e) =>
                {
                    IShowHelp s;
                    if (!customHelpShowers.TryGetValue(ctl, out s) || s == null || !s.CanShowHelp) return;
                    s.ShowHelp(HelpNamespace, GetHelpNavigator(ctl), GetHelpKeyword(ctl));
                    e.Handled = true;
                };
            customHelpShowers[ctl] = shower;
        }
    }
}
