using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// A dialog asking for one line of text: the caption is Text, the prompt Label, the answer
    /// InputText. OK closes with DialogResult.OK (a FormClosing handler may still keep it open).
    /// </summary>
    public class InputBox : Form
    {
        private readonly System.Windows.Forms.Label _label = new System.Windows.Forms.Label { AutoSize = true, Left = 12, Top = 12 };
        private readonly TextBox _text = new TextBox { Left = 12, Top = 36, Width = 320 };

        public InputBox()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 176, Top = 70 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 258, Top = 70 };
            Controls.AddRange(new System.Windows.Forms.Control[] { _label, _text, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(346, 106);
        }

        public string Label
        {
            get => _label.Text;
            set => _label.Text = value;
        }

        public string InputText
        {
            get => _text.Text;
            set => _text.Text = value;
        }
    }
}
