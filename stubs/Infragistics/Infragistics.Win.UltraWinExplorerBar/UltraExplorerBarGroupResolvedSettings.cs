// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupResolvedSettings of the Infragistics WinForms controls: a group's settings as they apply (its own, defaults filled in).
namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupResolvedSettings
    {
        private readonly UltraExplorerBarGroupSettings settings;

        public UltraExplorerBarGroupResolvedSettings(UltraExplorerBarGroupSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>Whether the group shows its expand/collapse button (it does unless set not to).</summary>
        public bool ShowExpansionIndicator => settings.ShowExpansionIndicator != DefaultableBoolean.False;
    }
}
