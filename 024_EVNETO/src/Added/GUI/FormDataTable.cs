using System;
using System.Data;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// Shows a table in an editable grid. DataSourceChanged is raised by the grid (the sender)
    /// once the table is bound.
    /// </summary>
    public class FormDataTable : Form
    {
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill };

        public FormDataTable(DataTable table)
        {
            Controls.Add(_grid);
            ClientSize = new System.Drawing.Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            _grid.DataSourceChanged += (s, e) => DataSourceChanged?.Invoke(s, e);
            Load += (s, e) => _grid.DataSource = table;
        }

        public event EventHandler DataSourceChanged;
    }
}
