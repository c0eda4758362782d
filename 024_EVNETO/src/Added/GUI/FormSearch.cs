using System;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// A modeless find box: the user types a query and presses Search; Search is raised with the
    /// query. TargetControl names the control the search is for.
    /// </summary>
    public class FormSearch : Form
    {
        private readonly TextBox _query = new TextBox { Left = 12, Top = 12, Width = 220 };

        public FormSearch()
        {
            var find = new Button { Text = "検索", Left = 240, Top = 10 };
            find.Click += (s, e) => Search?.Invoke(this, Query);
            Controls.AddRange(new System.Windows.Forms.Control[] { _query, find });
            AcceptButton = find;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new System.Drawing.Size(326, 44);
            StartPosition = FormStartPosition.CenterParent;
        }

        public System.Windows.Forms.Control TargetControl { get; set; }

        public string Query => _query.Text;

        public event Action<object, string> Search;
    }
}
