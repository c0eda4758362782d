using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// A modeless progress window with a cancel button: the caller sets Title, Message and the
    /// range, moves Value, and reads Canceled.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly System.Windows.Forms.Label _message = new System.Windows.Forms.Label { Left = 12, Top = 12, Width = 320 };
        private readonly ProgressBar _bar = new ProgressBar { Left = 12, Top = 36, Width = 320 };

        public ProgressDialog()
        {
            var cancel = new Button { Text = "キャンセル", Left = 252, Top = 68 };
            cancel.Click += (s, e) => Canceled = true;
            Controls.AddRange(new System.Windows.Forms.Control[] { _message, _bar, cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(344, 102);
        }

        public string Title { get => Text; set => Text = value; }

        public string Message { get => _message.Text; set => _message.Text = value; }

        public int Minimum { get => _bar.Minimum; set => _bar.Minimum = value; }

        public int Maximum { get => _bar.Maximum; set => _bar.Maximum = value; }

        /// <summary>The position, kept inside the range.</summary>
        public int Value
        {
            get => _bar.Value;
            set
            {
                _bar.Value = System.Math.Max(_bar.Minimum, System.Math.Min(_bar.Maximum, value));
                Application.DoEvents();
            }
        }

        /// <summary>True once the user pressed cancel.</summary>
        public bool Canceled { get; private set; }
    }
}
