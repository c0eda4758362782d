using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// Lets the user put a list of key/name pairs in order (up and down buttons). KeyValues gives
    /// the pairs in the chosen order after OK.
    /// </summary>
    public class FormPageSort : Form
    {
        public enum eSortTarget
        {
            /// <summary>Pages.</summary>
            ePage,
            /// <summary>Attribute tags.</summary>
            eAttribute,
        }

        /// <summary>
        /// The symbol attribute tags with their prompts, from the master DB (M_Symbol, in its sort
        /// order). A new dictionary each time.
        /// </summary>
        public static Dictionary<string, string> ATTRIBUTE_DICTIONARY
        {
            get
            {
                var result = new Dictionary<string, string>();
                using (var connection = new DBConnection(SystemManager.Instance.MasterDBPath, true))
                {
                    foreach (DataRow row in connection.Execute("SELECT Prompt, Tag FROM M_Symbol WHERE NOT Prompt = '' ORDER BY SortOrder;").Rows)
                    {
                        var tag = row["Tag"].ToString();
                        if (!result.ContainsKey(tag))
                        {
                            result.Add(tag, row["Prompt"].ToString());
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The terminal attributes of a multi-terminal part: the first terminalCount terminal
        /// numbers, the first addrCount terminal addresses and the first descCount descriptions.
        /// </summary>
        public static Dictionary<string, string> MULTI_ATTRIBUTE_DICTIONARY(int terminalCount, int addrCount, int descCount)
        {
            var result = new Dictionary<string, string>();
            for (int i = 0; i < terminalCount; i++)
            {
                result[Terminal.GetAttributeKey(i)] = "端子番号" + (i + 1);
            }
            for (int i = 0; i < addrCount; i++)
            {
                result[Terminal.GetAttributeKey(i) + "ADDR"] = "端子アドレス" + (i + 1);
            }
            for (int i = 0; i < descCount; i++)
            {
                result[Terminal.GetAttributeKey(i) + "DESC"] = "端子説明" + (i + 1);
            }
            return result;
        }

        private readonly DataGridView _grid = new DataGridView
        {
            Left = 12, Top = 12, Width = 300, Height = 320,
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
        };

        public FormPageSort(string keyHeader, string valueHeader)
        {
            _grid.Columns.Add("Key", keyHeader);
            _grid.Columns.Add("Value", valueHeader);
            var up = new Button { Text = "▲", Left = 322, Top = 12, Width = 40 };
            var down = new Button { Text = "▼", Left = 322, Top = 44, Width = 40 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 200, Top = 342 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 282, Top = 342 };
            up.Click += (s, e) => MoveSelected(-1);
            down.Click += (s, e) => MoveSelected(1);
            Controls.AddRange(new System.Windows.Forms.Control[] { _grid, up, down, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(374, 376);
        }

        public eSortTarget SortTarget { get; set; }

        /// <summary>The pairs in the order shown.</summary>
        public Dictionary<string, string> KeyValues
        {
            get => _grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => (string)r.Cells[1].Value);
            set
            {
                _grid.Rows.Clear();
                foreach (var pair in value)
                {
                    _grid.Rows.Add(pair.Key, pair.Value);
                }
            }
        }

        private void MoveSelected(int offset)
        {
            if (_grid.CurrentRow == null) { return; }
            int from = _grid.CurrentRow.Index;
            int to = from + offset;
            if (to < 0 || to >= _grid.Rows.Count) { return; }
            var row = _grid.Rows[from];
            _grid.Rows.RemoveAt(from);
            _grid.Rows.Insert(to, row);
            _grid.CurrentCell = _grid.Rows[to].Cells[0];
        }
    }
}
