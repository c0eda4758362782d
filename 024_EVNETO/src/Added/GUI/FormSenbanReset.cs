using EVNETO.ProjectObject;
using System.Globalization;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// Asks how wire numbers are given again: prefix, start number, suffix and number base (Countup). Senban is
    /// the style edited; OK needs whole numbers for start and base.
    /// </summary>
    public class FormSenbanReset : Form
    {
        private readonly TextBox _prefix = new TextBox { Left = 120, Top = 12, Width = 160 };
        private readonly TextBox _start = new TextBox { Left = 120, Top = 40, Width = 160 };
        private readonly TextBox _suffix = new TextBox { Left = 120, Top = 68, Width = 160 };
        private readonly TextBox _step = new TextBox { Left = 120, Top = 96, Width = 160 };
        private StyleLineNumber _senban;

        public FormSenbanReset()
        {
            Text = "線番リセット";
            Controls.Add(new System.Windows.Forms.Label { Text = "接頭語", Left = 12, Top = 15, Width = 100 });
            Controls.Add(new System.Windows.Forms.Label { Text = "開始番号", Left = 12, Top = 43, Width = 100 });
            Controls.Add(new System.Windows.Forms.Label { Text = "接尾語", Left = 12, Top = 71, Width = 100 });
            Controls.Add(new System.Windows.Forms.Label { Text = "繰上", Left = 12, Top = 99, Width = 100 });
            var ok = new Button { Text = "OK", Left = 124, Top = 128 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 206, Top = 128 };
            ok.Click += (s, e) => { if (Store()) { DialogResult = DialogResult.OK; } };
            Controls.AddRange(new System.Windows.Forms.Control[] { _prefix, _start, _suffix, _step, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(294, 162);
        }

        public StyleLineNumber Senban
        {
            get => _senban;
            set
            {
                _senban = value;
                _prefix.Text = value?.Prefix;
                _start.Text = value?.StartNumber.ToString(CultureInfo.InvariantCulture);
                _suffix.Text = value?.Suffix;
                _step.Text = value?.Countup.ToString(CultureInfo.InvariantCulture);
            }
        }

        private bool Store()
        {
            if (_senban == null ||
                !int.TryParse(_start.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var start) ||
                !int.TryParse(_step.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var step))
            {
                return false;
            }
            _senban.Prefix = _prefix.Text;
            _senban.StartNumber = start;
            _senban.Suffix = _suffix.Text;
            _senban.Countup = step;
            return true;
        }
    }
}
