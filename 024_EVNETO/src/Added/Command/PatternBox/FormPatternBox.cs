using System.Windows.Forms;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// Asks for the name a new pattern is registered under and whether its frame is drawn with
    /// it. OK needs a name.
    /// </summary>
    public class FormPatternBox : Form
    {
        private readonly TextBox _name = new TextBox { Left = 120, Top = 12, Width = 180 };
        private readonly CheckBox _frame = new CheckBox { Left = 120, Top = 40, Width = 180, Text = "枠を含める" };

        public FormPatternBox()
        {
            Text = "パターン登録";
            Controls.Add(new System.Windows.Forms.Label { Text = "パターン名", Left = 12, Top = 15, Width = 100 });
            var ok = new Button { Text = "OK", Left = 144, Top = 72 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 226, Top = 72 };
            // OK has no DialogResult of its own, so both the button and Enter (AcceptButton) pass
            // through this check. With an empty or whitespace-only name nothing is set and the
            // dialog stays open.
            ok.Click += (s, e) => { if (!string.IsNullOrWhiteSpace(_name.Text)) { DialogResult = DialogResult.OK; } };
            Controls.AddRange(new System.Windows.Forms.Control[] { _name, _frame, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(314, 106);
        }

        /// <summary>
        /// Trimmed, so leading and trailing spaces typed in the box never reach the registered
        /// name.
        /// </summary>
        public string PatternName => _name.Text.Trim();

        public bool DrawFrame => _frame.Checked;
    }
}
