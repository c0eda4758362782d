using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Catalog
{
    /// <summary>
    /// Shows the accessories of a catalog item with their catalog data; the user ticks the ones
    /// that are used. The ticks are written back into the given attribute when the dialog closes
    /// with OK.
    /// </summary>
    public class FormOptionDataEdit : Form
    {
        private const string UseColumn = "USE";
        private readonly CatalogItemAttribute _options;
        private readonly DataGridView _grid = new DataGridView
        {
            Left = 12, Top = 12, Width = 560, Height = 300,
            AllowUserToAddRows = false, AllowUserToDeleteRows = false,
        };

        public FormOptionDataEdit(CatalogItemAttribute options)
        {
            _options = options;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 410, Top = 322 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 492, Top = 322 };
            Controls.AddRange(new System.Windows.Forms.Control[] { _grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(584, 356);
            StartPosition = FormStartPosition.CenterParent;
            Text = "付属品";
            _grid.DataSource = LoadTable();
            // Ticks are stored only when the dialog closes with OK; Cancel leaves the attribute
            // unchanged.
            FormClosed += (s, e) => { if (DialogResult == DialogResult.OK) { Store(); } };
        }

        private DataTable LoadTable()
        {
            var ids = _options.OptionItems.Keys.ToList();
            DataTable table;
            using (var conn = new DBConnection(SystemManager.Instance.CatalogDBPath, true))
            using (var cmd = conn.Connection.CreateCommand())
            {
                // One parameter per id. For example, three ids give IN (@id0,@id1,@id2).
                var names = ids.Select((id, i) => "@id" + i).ToList();
                cmd.CommandText = $"SELECT * FROM {_options.OptionTableName} WHERE SEQNUMBER IN ({string.Join(",", names)})";
                for (int i = 0; i < ids.Count; i++)
                {
                    cmd.Parameters.AddWithValue(names[i], ids[i]);
                }
                table = new DataTable();
                using (var adapter = new SQLiteDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            var use = table.Columns.Add(UseColumn, typeof(bool));
            // The tick column is put first in the grid.
            use.SetOrdinal(0);
            foreach (DataRow row in table.Rows)
            {
                var id = Convert.ToInt64(row["SEQNUMBER"]);
                // Accessories not in the attribute, or stored as unused, start unticked.
                row[UseColumn] = _options.OptionItems.TryGetValue(id, out var used) && used;
            }
            foreach (DataColumn column in table.Columns)
            {
                // Only the tick column can be edited; the catalog data is read-only.
                column.ReadOnly = column.ColumnName != UseColumn;
            }
            return table;
        }

        private void Store()
        {
            foreach (DataRow row in ((DataTable)_grid.DataSource).Rows)
            {
                // Each row is written back by its SEQNUMBER. Ids the query did not return keep
                // their previous value.
                _options.OptionItems[Convert.ToInt64(row["SEQNUMBER"])] = (bool)row[UseColumn];
            }
        }
    }
}
