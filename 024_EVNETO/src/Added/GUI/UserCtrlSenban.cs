using System;
using System.Windows.Forms;
using EVNETO.ProjectObject;

namespace EVNETO.GUI
{
    /// <summary>
    /// 線番書式の入力欄: prefix, start number, suffix and count-up of wire numbers, where they are
    /// placed and how they are turned. SetFormItem shows a StyleLineNumber and GetFormItem reads one
    /// back.
    /// </summary>
    public class UserCtrlSenban : UserControl
    {
        public GroupBox gBoxSenban;
        public GroupBox gBoxPosition;
        public GroupBox gBoxSenbanAngle;
        public CheckBox chkCountup;

        private readonly TextBox txtPrefix = new TextBox();
        private readonly NumericUpDown numStart = new NumericUpDown { Minimum = 0, Maximum = 99999999 };
        private readonly TextBox txtSuffix = new TextBox();
        private readonly NumericUpDown numCountup = new NumericUpDown { Minimum = 1, Maximum = 9999 };
        private readonly NumericUpDown numDigits = new NumericUpDown { Minimum = 1, Maximum = 10 };
        private readonly ComboBox cmbFormat = new ComboBox();
        private readonly ComboBox cmbPosition = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbDeployment = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numOffset = new NumericUpDown { DecimalPlaces = 2, Minimum = -1000, Maximum = 1000, Increment = 0.1m };
        private readonly CheckBox chkRotate = new CheckBox { Text = "回転する" };
        private readonly RadioButton rdbAngle90 = new RadioButton { Text = "90°", Checked = true };
        private readonly RadioButton rdbAngle270 = new RadioButton { Text = "270°" };
        private readonly CheckBox chkNoMove = new CheckBox { Text = "移動しない", Visible = false };
        private readonly Label lblCountup = new Label { Text = "繰上" };

        /// <summary>
        /// Holds the last style given to SetFormItem. GetFormItem starts from it, so members the
        /// control does not show keep their values.
        /// </summary>
        private StyleLineNumber _style = new StyleLineNumber();

        public UserCtrlSenban()
        {
            gBoxSenban = new GroupBox { Text = "線番", Dock = DockStyle.Top, Height = 190 };
            gBoxPosition = new GroupBox { Text = "位置", Dock = DockStyle.Top, Height = 110 };
            gBoxSenbanAngle = new GroupBox { Text = "角度", Dock = DockStyle.Top, Height = 80 };
            chkCountup = new CheckBox { Text = "カウントアップ", Checked = true };

            cmbPosition.Items.AddRange(new object[] { "なし", "分岐", "終端", "図幅", "シート幅", "シート高さ" });
            cmbDeployment.Items.AddRange(new object[] { "上", "中央", "下" });
            // Start with an entry selected so GetFormItem never writes -1 for Position or
            // Deployment, even before SetFormItem.
            cmbPosition.SelectedIndex = 0;
            cmbDeployment.SelectedIndex = 0;

            AddRows(gBoxSenban, new System.Windows.Forms.Control[] { new Label { Text = "頭文字" }, txtPrefix }, new System.Windows.Forms.Control[] { new Label { Text = "起動番号" }, numStart },
                new System.Windows.Forms.Control[] { new Label { Text = "接尾語" }, txtSuffix }, new System.Windows.Forms.Control[] { lblCountup, numCountup }, new System.Windows.Forms.Control[] { new Label { Text = "桁数" }, numDigits },
                new System.Windows.Forms.Control[] { new Label { Text = "書式" }, cmbFormat }, new System.Windows.Forms.Control[] { chkCountup, chkNoMove });
            AddRows(gBoxPosition, new System.Windows.Forms.Control[] { new Label { Text = "位置" }, cmbPosition }, new System.Windows.Forms.Control[] { new Label { Text = "配置" }, cmbDeployment },
                new System.Windows.Forms.Control[] { new Label { Text = "オフセット" }, numOffset });
            AddRows(gBoxSenbanAngle, new System.Windows.Forms.Control[] { chkRotate }, new System.Windows.Forms.Control[] { rdbAngle90, rdbAngle270 });

            // Dock Top puts the control added last at the very top. The order on screen is
            // therefore 線番, 位置, 角度, the reverse of these Add calls.
            Controls.Add(gBoxSenbanAngle);
            Controls.Add(gBoxPosition);
            Controls.Add(gBoxSenban);
        }

        private static void AddRows(GroupBox box, params System.Windows.Forms.Control[][] rows)
        {
            // Rows are 24 apart, starting at y = 18. Labels are 80 wide and other controls 140,
            // with a gap of 8, so the second control of a row starts at x = 96.
            int y = 18;
            foreach (var row in rows)
            {
                int x = 8;
                foreach (var c in row)
                {
                    c.Location = new System.Drawing.Point(x, y);
                    c.Width = c is Label ? 80 : 140;
                    box.Controls.Add(c);
                    x += c.Width + 8;
                }
                y += 24;
            }
        }

        /// <summary>The wire numbers stay where they are when the style changes.</summary>
        public bool NoMoveEnable
        {
            get => chkNoMove.Visible;
            set => chkNoMove.Visible = value;
        }

        /// <summary>
        /// A hidden check box never counts as checked. Hiding it through NoMoveEnable turns
        /// IsNoMove off without clearing the tick.
        /// </summary>
        public bool IsNoMove => chkNoMove.Visible && chkNoMove.Checked;

        /// <summary>Selects the placement (StyleLineNumber.Position) shown.</summary>
        public int SetPositionBox
        {
            // Out-of-range values are pulled to the nearest entry, e.g. 9 selects index 5 and -1
            // selects index 0, so this setter never throws.
            set => cmbPosition.SelectedIndex = Math.Max(0, Math.Min(cmbPosition.Items.Count - 1, value));
        }

        /// <summary>Hides the count-up step, for forms that number one wire only.</summary>
        public void UnVisibleCoutup()
        {
            lblCountup.Visible = false;
            numCountup.Visible = false;
        }

        /// <summary>
        /// Offers the attribute prompts of the page (and, after them, of the project) as format items.
        /// With clear, the old items go first.
        /// </summary>
        public void AddComboBoxFormatItem(string[] pageItems, string[] projectItems, bool clear)
        {
            // Without clear the items are appended, and the same prompt given twice is listed
            // twice.
            if (clear)
            {
                cmbFormat.Items.Clear();
            }
            if (pageItems != null)
            {
                cmbFormat.Items.AddRange(pageItems);
            }
            if (projectItems != null)
            {
                cmbFormat.Items.AddRange(projectItems);
            }
        }

        public void SetFormItem(StyleLineNumber style)
        {
            // A null style shows the defaults of a new StyleLineNumber.
            _style = new StyleLineNumber(style ?? new StyleLineNumber());
            txtPrefix.Text = _style.Prefix;
            // A value outside a field's Minimum..Maximum would make the Value setter throw, so
            // each one is clamped first. For example, a Countup of 0 shows as 1 and is saved back
            // as 1.
            numStart.Value = Clamp(numStart, _style.StartNumber);
            txtSuffix.Text = _style.Suffix;
            numCountup.Value = Clamp(numCountup, _style.Countup);
            numDigits.Value = Clamp(numDigits, _style.Digits);
            // cmbFormat is editable, so a format that is not among its items is still shown and
            // read back as typed.
            cmbFormat.Text = _style.Format;
            SetPositionBox = _style.Position;
            // A Deployment outside 0..2 shows as the nearest of 上, 中央, 下.
            cmbDeployment.SelectedIndex = Math.Max(0, Math.Min(2, _style.Deployment));
            numOffset.Value = Clamp(numOffset, (decimal)_style.Offset);
            // Only 1 counts as rotated. Any other value shows unchecked and is saved back as 0.
            chkRotate.Checked = _style.Rotate == 1;
            // Only 270 selects 270°. Any other angle, e.g. 180, shows as 90° and is saved as 90.
            rdbAngle270.Checked = _style.AngleV == 270;
            rdbAngle90.Checked = _style.AngleV != 270;
        }

        public StyleLineNumber GetFormItem()
        {
            // These int casts cannot overflow, because every field's Maximum fits in an int.
            var style = new StyleLineNumber(_style)
            {
                Prefix = txtPrefix.Text,
                StartNumber = (int)numStart.Value,
                Suffix = txtSuffix.Text,
                Countup = (int)numCountup.Value,
                Digits = (int)numDigits.Value,
                Format = cmbFormat.Text,
                Position = cmbPosition.SelectedIndex,
                Deployment = cmbDeployment.SelectedIndex,
                Offset = (double)numOffset.Value,
                Rotate = chkRotate.Checked ? 1 : 0,
                AngleV = rdbAngle270.Checked ? 270 : 90,
            };
            return style;
        }

        private static decimal Clamp(NumericUpDown num, decimal value)
        {
            return Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }
    }
}
