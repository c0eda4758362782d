// Stand-in for Brimeto.Vce.UI.BaseCommands.CommandUI of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>The panel a command shows while it runs: a plain user control that knows its command.</summary>
    public class CommandUI : UserControl
    {
        public CommandUI() { AddButtonPanel(); }

        public CommandUI(ICommand command) { Command = command; AddButtonPanel(); }

        public ICommand Command { get; protected set; }

        /// <summary>Raised when the panel ends its command.</summary>
        public event System.EventHandler CommandClosed;

        /// <summary>Ends the command: the panel leaves the host's window.</summary>
        protected virtual void CloseCommand()
        {
            Parent?.Controls.Remove(this);
            CommandClosed?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>The panel at the foot of the command's panel holding its OK and Cancel buttons (the commands hook their clicks).</summary>
        protected readonly Panel ButtonPanel = new Panel { Name = "ButtonPanel", Dock = DockStyle.Bottom, Height = 32 };
        protected readonly Button Ok = new Button { Name = "Ok", Text = "OK", Dock = DockStyle.Right };
        protected readonly Button Cancel = new Button { Name = "Cancel", Text = "Cancel", Dock = DockStyle.Right };

        private void AddButtonPanel()
        {
            ButtonPanel.Controls.Add(Ok);
            ButtonPanel.Controls.Add(Cancel);
            Controls.Add(ButtonPanel);
        }

        /// <summary>The buttons Enter and Esc press in the panel (as a form's).</summary>
        public IButtonControl AcceptButton { get; set; }
        public IButtonControl CancelButton { get; set; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            var button = keyData == Keys.Enter ? AcceptButton : keyData == Keys.Escape ? CancelButton : null;
            if (button == null) return base.ProcessDialogKey(keyData);
            button.PerformClick();
            return true;
        }
    

        /// <summary>Puts the focus on the control of the panel.</summary>
        protected void SetFocus(Control control) => control?.Focus();
}
}
