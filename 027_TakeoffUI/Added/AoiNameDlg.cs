// The dialog the areas-of-interest panel asks a new or renamed area's name with.
using System.Windows.Forms;

namespace Takeoff.UI
{
    internal class AoiNameDlg : Form
    {
        private readonly TextBox nameEdit = new TextBox { Dock = DockStyle.Top };

        public AoiNameDlg()
            : this(string.Empty)
        {
        }

        public AoiNameDlg(string aoiName)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Left };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = ok.Height };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(nameEdit);
            Controls.Add(buttons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(260, nameEdit.Height + buttons.Height);
            AcceptButton = ok;
            CancelButton = cancel;
            nameEdit.Text = aoiName;
        }

        /// <summary>The name typed.</summary>
        public string AoiName => nameEdit.Text.Trim();
    }
}
