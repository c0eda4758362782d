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
    }
}
