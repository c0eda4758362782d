// Stand-in for Brimeto.Vce.UI.BaseCommands.ScanningCommandUI of the host application: the panel of a scanning command, with only the members the parts call.
namespace Brimeto.Vce.UI.BaseCommands
{
    public class ScanningCommandUI : CommandUI
    {
        public ScanningCommandUI()
        {
        }

        public ScanningCommandUI(Brimeto.Vce.UI.Interfaces.ICommand command) : base(command)
        {
        }

        /// <summary>The drawing controls of the open view windows.</summary>
        protected Brimeto.Vce.UI.Controls.ViewBase[] GetViews()
            => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<Brimeto.Vce.UI.Controls.ViewBase>(
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.MainWindow?.AppViewManager?.Views ?? new Brimeto.Vce.UI.Interfaces.IViewWindow[0]));
    }
}
