using System.Drawing;
using Mechcalc.Model;
using Mechcalc.Utility;

namespace Mechcalc.View;

/// <summary>
/// Graph settings of the deflection line: which curves to draw, the split count and the title.
/// </summary>
internal class FormGraph : Form
{
    private readonly CheckBox _chkS = new CheckBox { Text = "曲げモーメント線・たわみ線", AutoSize = true };
    private readonly CheckBox _chk1 = new CheckBox { Text = "主軸1方向", AutoSize = true };
    private readonly CheckBox _chk2 = new CheckBox { Text = "主軸2方向", AutoSize = true };
    private readonly CheckBox _chkAuto = new CheckBox { Text = "自動分割", AutoSize = true };
    private readonly NumericUpDown _split = new NumericUpDown { Minimum = 1, Maximum = 10000, Value = 100 };
    private readonly TextBox _title = new TextBox { Width = 200 };

    internal DrawDefline Draw { get; }
    internal DefLineData FormItems { get; set; }
    internal bool IsEdit { get; set; }

    public FormGraph(DrawDefline draw)
    {
        Draw = draw;
        Text = "グラフ";
        StartPosition = FormStartPosition.CenterParent;
        AutoSize = true;
        var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
        panel.Controls.AddRange(new Control[] { _chkS, _chk1, _chk2, _chkAuto, _split, new Label { Text = "説明", AutoSize = true }, _title, ok, cancel });
        Controls.Add(panel);
        AcceptButton = ok;
        CancelButton = cancel;
        // Split count is editable only while automatic splitting is off.
        _chkAuto.CheckedChanged += (s, e) => _split.Enabled = !_chkAuto.Checked;
        Load += (s, e) =>
        {
            // A new line starts with every curve and automatic splitting.
            _chkS.Checked = !IsEdit || FormItems.IsDrawS;
            _chk1.Checked = !IsEdit || FormItems.IsDraw1;
            _chk2.Checked = !IsEdit || FormItems.IsDraw2;
            _chkAuto.Checked = !IsEdit || FormItems.IsAutoSplit;
            // A count of zero or less keeps the spinner's 100. Values above 10000 make
            // NumericUpDown throw.
            if (FormItems.SplitCount > 0) _split.Value = FormItems.SplitCount;
            _title.Text = FormItems.Title ?? "";
        };
        ok.Click += (s, e) =>
        {
            // Writes back into the same FormItems object only on OK; Cancel leaves it untouched.
            FormItems.IsDrawS = _chkS.Checked;
            FormItems.IsDraw1 = _chk1.Checked;
            FormItems.IsDraw2 = _chk2.Checked;
            FormItems.IsAutoSplit = _chkAuto.Checked;
            FormItems.SplitCount = (int)_split.Value;
            FormItems.Title = _title.Text;
        };
    }
}
