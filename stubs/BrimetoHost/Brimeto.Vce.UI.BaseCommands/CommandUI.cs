// Stand-in for Brimeto.Vce.UI.BaseCommands.CommandUI of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>The panel a command shows while it runs: a plain user control that knows its command.</summary>
    public class CommandUI : UserControl
    {
        public CommandUI() { }

        public CommandUI(ICommand command) { Command = command; }

        public ICommand Command { get; }

        /// <summary>Ends the command: its panel leaves the window that shows it.</summary>
        protected virtual void CloseCommand()
        {
            Parent?.Controls.Remove(this);
        }
    }
}
