using EVNETO.Common.EVNETOApp;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Command.PatternBox
{
    /// <summary>Lets the user pick one of the registered patterns; OK needs a choice.</summary>
    public class FormInsertPatternBox : Form
    {
        private readonly ListBox _list = new ListBox { Left = 12, Top = 12, Width = 280, Height = 240 };

        public FormInsertPatternBox()
        {
            Text = "パターン配置";
            // OK has no DialogResult of its own. Its handler sets OK only when a pattern is
            // selected, so otherwise the dialog stays open.
            var ok = new Button { Text = "OK", Left = 136, Top = 262 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 218, Top = 262 };
            ok.Click += (s, e) => { if (_list.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            Controls.AddRange(new System.Windows.Forms.Control[] { _list, ok, cancel });
            // Enter runs the same handler, with the same check.
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(304, 296);
            // Without a manager the list stays empty and only Cancel can close the dialog.
            var manager = ExtendApplication.SpecHolderManager;
            if (manager != null)
            {
                // Only the names are listed and returned, so the caller must look the pattern up
                // again by name.
                _list.Items.AddRange(manager.PatternBoxes.Select(p => (object)p.Value.PatternBoxName).ToArray());
            }
        }

        /// <summary>The name of the chosen pattern.</summary>
        public string SelectedPatternBox => _list.SelectedItem as string;
    }
}
