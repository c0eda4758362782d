using EVNETO.Common.Attribute;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// Edits an inner board of a cabinet: name, face, size (W, H, thickness), position on the
    /// face, location, maker, catalog number and, when given, the catalog accessories. OK writes
    /// the values into the board; an empty name (marked, as the cabinet form marks it) or a size or
    /// position that is not a number keeps the dialog open.
    /// </summary>
    public class FormBoard : Form
    {
        private readonly InnerBoard _board;
        private readonly CatalogItemAttribute _options;
        private readonly TextBox _name = new TextBox();
        private readonly ComboBox _face = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _w = new TextBox(), _h = new TextBox(), _t = new TextBox(), _posX = new TextBox(), _posY = new TextBox();
        private readonly TextBox _location = new TextBox(), _maker = new TextBox(), _catalogNo = new TextBox();
        private readonly ErrorProvider _errors = new ErrorProvider();

        public FormBoard(InnerBoard board) : this(board, null)
        {
        }

        public FormBoard(InnerBoard board, CatalogItemAttribute options)
        {
            _board = board;
            _options = options;
            Text = "盤";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            // The list holds the enum values themselves, so SelectedItem matches board.Face by
            // value and casts straight back in Store.
            _face.Items.AddRange(Enum.GetValues(typeof(CabinetShape.eFace)).Cast<object>().ToArray());
            int top = 12;
            // Each row places a label and its box, then moves 28 pixels down. After the ten rows
            // top is 292, which places the buttons and gives a client height of 328.
            void Row(string label, System.Windows.Forms.Control box)
            {
                Controls.Add(new System.Windows.Forms.Label { Text = label, Left = 12, Top = top + 3, Width = 100 });
                box.Left = 120; box.Top = top; box.Width = 200;
                Controls.Add(box);
                top += 28;
            }
            Row("名称", _name);
            Row("面", _face);
            Row("幅", _w);
            Row("高さ", _h);
            Row("厚さ", _t);
            Row("位置X", _posX);
            Row("位置Y", _posY);
            Row("ロケーション", _location);
            Row("製造元", _maker);
            Row("型番", _catalogNo);

            if (_options != null && _options.HasItem)
            {
                var opt = new Button { Text = "付属品...", Left = 12, Top = top };
                // The accessory dialog edits _options in place. Its ticks reach the board only
                // when this dialog's OK stores them.
                opt.Click += (s, e) => { using (var f = new EVNETO.Catalog.FormOptionDataEdit(_options)) { f.ShowDialog(this); } };
                Controls.Add(opt);
            }
            var ok = new Button { Text = "OK", Left = 164, Top = top };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 246, Top = top };
            // OK closes the dialog only when Store succeeds; otherwise it stays open for
            // correction.
            ok.Click += (s, e) => { if (Store()) { DialogResult = DialogResult.OK; } };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(334, top + 36);

            _name.Text = board.Name;
            _face.SelectedItem = board.Face;
            // The numbers are written in the invariant culture to match the parsing in Store.
            _w.Text = board.W.ToString(CultureInfo.InvariantCulture);
            _h.Text = board.H.ToString(CultureInfo.InvariantCulture);
            _t.Text = board.T.ToString(CultureInfo.InvariantCulture);
            _posX.Text = board.PosX.ToString(CultureInfo.InvariantCulture);
            _posY.Text = board.PosY.ToString(CultureInfo.InvariantCulture);
            _location.Text = board.Location;
            _maker.Text = board.Maker;
            _catalogNo.Text = board.CatalogNo;
        }

        private bool Store()
        {
            // All five fields are parsed before anything is written, so a bad field leaves the
            // board unchanged. The list order W, H, T, PosX, PosY fixes indices 0 to 4.
            var numbers = new[] { _w, _h, _t, _posX, _posY }.Select(b => (ok: double.TryParse(b.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var v), value: v)).ToList();
            var noName = string.IsNullOrWhiteSpace(_name.Text);
            // Only the name gets an error mark; an unparsable number keeps the dialog open without
            // one.
            _errors.SetError(_name, noName ? "入力してください。" : null);
            if (noName || numbers.Any(n => !n.ok))
            {
                return false;
            }
            _board.Name = _name.Text;
            _board.Face = (CabinetShape.eFace)_face.SelectedItem;
            _board.W = numbers[0].value;
            _board.H = numbers[1].value;
            _board.T = numbers[2].value;
            _board.PosX = numbers[3].value;
            _board.PosY = numbers[4].value;
            _board.Location = _location.Text;
            _board.Maker = _maker.Text;
            _board.CatalogNo = _catalogNo.Text;
            if (_options != null)
            {
                // The option string is written whenever options were given, even when the catalog
                // item has no accessories.
                _board.Option = _options.ToString();
            }
            return true;
        }
    }
}
