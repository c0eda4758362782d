using System.Globalization;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// Edits the shield line style: offset from the wires, line type (one of Items) and line type
    /// scale. OK needs numbers in both number fields.
    /// </summary>
    public class FormShield : Form
    {
        private readonly TextBox _offset = new TextBox { Left = 120, Top = 12, Width = 160 };
        private readonly ComboBox _lineType = new ComboBox { Left = 120, Top = 40, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _scale = new TextBox { Left = 120, Top = 68, Width = 160 };

        public FormShield()
        {
            Text = "シールド";
            Controls.Add(new System.Windows.Forms.Label { Text = "オフセット", Left = 12, Top = 15, Width = 100 });
            Controls.Add(new System.Windows.Forms.Label { Text = "線種", Left = 12, Top = 43, Width = 100 });
            Controls.Add(new System.Windows.Forms.Label { Text = "線種尺度", Left = 12, Top = 71, Width = 100 });
            var ok = new Button { Text = "OK", Left = 124, Top = 100 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 206, Top = 100 };
            // The OK button has no DialogResult of its own, so the dialog closes only when both
            // fields parse. Otherwise it stays open unchanged.
            ok.Click += (s, e) =>
            {
                // Both fields are parsed with the invariant culture, as Offset and LineScale read
                // them, so a value accepted here cannot fail there (e.g. "0.5", not "0,5").
                if (double.TryParse(_offset.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out _) &&
                    double.TryParse(_scale.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.AddRange(new System.Windows.Forms.Control[] { _offset, _lineType, _scale, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(294, 134);
        }

        /// <summary>The line types offered.</summary>
        public ComboBox.ObjectCollection Items => _lineType.Items;

        public double Offset
        {
            // Throws FormatException while the text is not a number, so read it only after OK.
            get => double.Parse(_offset.Text, CultureInfo.InvariantCulture);
            set => _offset.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        public string LineType
        {
            get => _lineType.SelectedItem as string ?? _pendingLineType;
            // Selecting a value not yet in Items leaves no selection. The value is therefore kept
            // and selected again when the dialog is shown.
            set { _pendingLineType = value; _lineType.SelectedItem = value; }
        }
        private string _pendingLineType;

        public double LineScale
        {
            get => double.Parse(_scale.Text, CultureInfo.InvariantCulture);
            set => _scale.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // Items may be filled after LineType is set. This is the last point to select the kept
            // value before the user sees the list.
            if (_lineType.SelectedItem == null && _pendingLineType != null) { _lineType.SelectedItem = _pendingLineType; }
        }
    }
}
