// Stand-in for the resolved group settings of the Infragistics WinForms explorer bar: a group's own setting where it
// sets one, else the bar's setting for all groups, else the control's default (an expansion indicator shows).
namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupSettingsResolved
    {
        private readonly UltraExplorerBarGroup group;

        public UltraExplorerBarGroupSettingsResolved(UltraExplorerBarGroup group)
        {
            this.group = group;
        }

        public bool ShowExpansionIndicator
        {
            get
            {
                var own = group.Settings.ShowExpansionIndicator;
                if (own != DefaultableBoolean.Default) return own == DefaultableBoolean.True;
                var all = group.ExplorerBar?.GroupSettings.ShowExpansionIndicator ?? DefaultableBoolean.Default;
                return all != DefaultableBoolean.False;
            }
        }
    }
}
