using EVNETO.PageObject;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// Chooses the board to put a device on and, optionally, the circuit symbol (primary symbol)
    /// whose device is put there. The list shows every primary symbol with whether its device is
    /// already placed. OK needs a board; InsertItem is the chosen symbol or null.
    /// </summary>
    public class FormInsertDevice : Form
    {
        private readonly ComboBox _boards = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 460 };
        private readonly ListView _symbols = new ListView
        {
            Left = 12, Top = 44, Width = 460, Height = 260, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false,
        };
        private List<InnerBoard> _boardList = new List<InnerBoard>();

        public FormInsertDevice()
        {
            Text = "機器配置";
            _symbols.Columns.Add("器具番号", 100);
            _symbols.Columns.Add("ロケーション", 100);
            _symbols.Columns.Add("製造元", 90);
            _symbols.Columns.Add("型番", 110);
            _symbols.Columns.Add("配置", 50);
            var ok = new Button { Text = "OK", Left = 310, Top = 314 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 392, Top = 314 };
            // OK needs a board only; the symbol may stay unselected.
            ok.Click += (s, e) => { if (SelectedBoard != null) { DialogResult = DialogResult.OK; } };
            Controls.AddRange(new System.Windows.Forms.Control[] { _boards, _symbols, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(484, 348);
        }

        /// <summary>Primary symbols with their placed device symbol (null: not placed yet).</summary>
        public Dictionary<PageSymbolRecord, PageSymbolRecord> Primary_Device
        {
            set
            {
                _symbols.Items.Clear();
                foreach (var pair in value)
                {
                    // The last column is marked only when the symbol already has a placed device.
                    var item = new ListViewItem(new[] { pair.Key.Tag, pair.Key.LocationNo, pair.Key.Maker, pair.Key.CatalogNo, pair.Value != null ? "済" : "" })
                    {
                        // The record kept in Tag is what InsertItem returns.
                        Tag = pair.Key,
                    };
                    _symbols.Items.Add(item);
                }
            }
        }

        /// <summary>The cabinets whose boards can be chosen.</summary>
        public List<CabinetShape> CabinetItems
        {
            set
            {
                // The choice is captured before the list is replaced and then matched again by
                // handle and page node id, because the new list may hold different objects.
                var selected = SelectedBoard;
                // Each cabinet enumerates its boards. The combo box index and _boardList index
                // stay one to one.
                _boardList = value.SelectMany(c => c).ToList();
                _boards.Items.Clear();
                // A board without a parent shows an empty cabinet name before the separator.
                _boards.Items.AddRange(_boardList.Select(b => (object)((b.Parent?.Name ?? string.Empty) + " / " + b.Name)).ToArray());
                SelectedBoard = selected;
            }
        }

        public InnerBoard SelectedBoard
        {
            // With nothing selected in the box, the last board assigned is returned even if it is
            // not in the list, so OK can accept it.
            get => _boards.SelectedIndex >= 0 && _boards.SelectedIndex < _boardList.Count ? _boardList[_boards.SelectedIndex] : _pendingBoard;
            set
            {
                _pendingBoard = value;
                int index = value == null ? -1 : _boardList.FindIndex(b => b.Handle == value.Handle && b.PageNodeId == value.PageNodeId);
                // A board that is not in the list leaves the box selection unchanged but stays
                // pending.
                if (index >= 0) { _boards.SelectedIndex = index; }
            }
        }
        private InnerBoard _pendingBoard;

        public PageSymbolRecord InsertItem => _symbols.SelectedItems.Count > 0 ? _symbols.SelectedItems[0].Tag as PageSymbolRecord : null;
    }
}
