using EVNETO.PageObject;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// Edits the settings of a drawing frame (paper size, margins, address grid). Zuwaku is edited
    /// in place; a new frame starts from the defaults.
    /// </summary>
    public class FormCreateZuwaku : Form
    {
        private readonly PropertyGrid _grid = new PropertyGrid { Left = 12, Top = 12, Width = 360, Height = 380 };
        private ZuwakuInfo _zuwaku = new ZuwakuInfo();

        public FormCreateZuwaku()
        {
            Text = "図枠作成";
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 210, Top = 402 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 292, Top = 402 };
            Controls.AddRange(new System.Windows.Forms.Control[] { _grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(384, 436);
            _grid.SelectedObject = _zuwaku;
        }

        public ZuwakuInfo Zuwaku
        {
            get => _zuwaku;
            set { _zuwaku = value ?? new ZuwakuInfo(); _grid.SelectedObject = _zuwaku; }
        }
    }
}
