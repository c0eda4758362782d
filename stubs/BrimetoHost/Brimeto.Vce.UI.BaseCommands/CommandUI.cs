// Stand-in for Brimeto.Vce.UI.BaseCommands.CommandUI of the host application: the panel a command shows in the host's
// command pane (a plain WinForms user control) and the command it belongs to.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class CommandUI : UserControl
    {
        /// <summary>The command whose panel this is.</summary>
        public CommandBase Command { get; set; }

        /// <summary>Raised when the panel ends its command.</summary>
        public event EventHandler CommandClosed;

        /// <summary>Ends the command: the panel leaves the host's window.</summary>
        public virtual void CloseCommand()
        {
            Parent?.Controls.Remove(this);
            CommandClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
